/*
 * Declares a COM dual interface for a measurement object. The runtime binds each method either
 * through the vtable, in declaration order, or through IDispatch by its DispId, and it marshals
 * string arguments and results as BSTRs. Port and terminal identifiers are 16-bit shorts. Several
 * calls return a second result through an in/out int, so the caller's variable is passed by
 * reference and overwritten on return. No implementation is here; calls go to the COM object
 * behind the runtime callable wrapper.
 */
namespace TM_DUT_OUTPUT_Lib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The IMUIMeasureBase interface.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[Guid("FA761DCC-9D7D-4115-863B-DC0D2CD27B1A")]
	public interface IMUIMeasureBase
	{
		[DispId(15001)]
		void Run();

		[DispId(15002)]
		void SynchronousRun();

		[DispId(15003)]
		void Download();

		[DispId(15004)]
		void Stop();

		[DispId(15102)]
		void CreateMeasurement(
			[In, MarshalAs(UnmanagedType.BStr)] string bstrServer,
			[In, MarshalAs(UnmanagedType.BStr)] string bstrPort,
			[In, MarshalAs(UnmanagedType.BStr)] string bstrAnalyzerSystem,
			[In, MarshalAs(UnmanagedType.BStr)] string bstrGeneratorSystem,
			[In, MarshalAs(UnmanagedType.BStr)] string bstrDelaySystem,
			[In] double dDelay);

		[DispId(15103)]
		void CreateMeasEx();

		[DispId(15112)]
		short GetAnalyzerSettingsCount();

		[DispId(15113)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAnalyzerSettingsName([In] short nIndex);

		[DispId(15114)]
		short GetGeneratorSettingsCount();

		[DispId(15115)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetGeneratorSettingsName([In] short nIndex);

		/// <summary>
		/// The returned BSTR becomes a managed string. lError is copied in and back out, so its
		/// prior value reaches the COM side and is replaced by whatever the call writes.
		/// </summary>
		[DispId(15180)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetLastMeasError([In, Out] ref int lError);

		[DispId(15203)]
		short GetAnalyzerPortCount();

		[DispId(15204)]
		short GetAnalyzerTermCount([In] short nPortID);

		[DispId(15205)]
		short GetPortId([In] short nIndex);

		[DispId(15206)]
		short GetTerminalId([In] short nIndex, [In] short nPortID);

		[DispId(15207)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAnalyzerPortName([In] short nPortID);

		[DispId(15208)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetAnalyzerTermName([In] short nPortID, [In] short nTermID);

		/// <summary>
		/// Set is listed before Get although its DispId is higher. For a dual interface the vtable
		/// follows declaration order, so swapping or inserting members here would send vtable
		/// callers to the wrong method, even though calls by DispId would still resolve.
		/// </summary>
		[DispId(15210)]
		void SetTermInvolved([In] short nPortID, [In] short nTermID, [In] bool newVal);

		[DispId(15209)]
		bool GetTermInvolved([In] short nPortID, [In] short nTermID);

		[DispId(15212)]
		void SetPortInvolved([In] short nPortID, [In] bool newVal);

		[DispId(15211)]
		bool GetPortInvolved([In] short nPortID);

		/// <summary>
		/// The result is marshaled as a VARIANT and arrives as object, so callers must cast it to
		/// whatever type it actually holds. lItemsRet returns a count through the same in/out
		/// pattern as GetLastMeasError.
		/// </summary>
		[DispId(15300)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetMeasData(
			[In] short sPortId,
			[In] short sTermId,
			[In] int lStartItem,
			[In] int lItemCount,
			[In, Out] ref int lItemsRet);

		[DispId(15301)]
		void DataAvailable(
			[In] short sPortId,
			[In] short sTermId,
			[In, Out] ref int lDataItems);

		[DispId(15403)]
		void LoadMeasurement([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(15404)]
		void SaveMeasurement([In, MarshalAs(UnmanagedType.BStr)] string bstrFileName);

		[DispId(15510)]
		void ExecuteExport();

		[DispId(15511)]
		void ExecuteExportSample();

		[DispId(15650)]
		void ShowProperties();

		[DispId(15652)]
		bool IsFWSConnected();

		[DispId(15700)]
		bool IsCutAvailable();

		[DispId(15701)]
		void CutToClipboard([In] bool bEmptyClipboard);

		[DispId(15702)]
		bool IsCopyAvailable();

		[DispId(15703)]
		void CopyToClipboard([In] bool bEmptyClipboard);

		[DispId(15704)]
		bool IsPasteAvailable();

		[DispId(15705)]
		void PasteFromClipboard([In] bool bEmptyClipboard);

		[DispId(15706)]
		bool IsEditDeleteAvailable();

		[DispId(15707)]
		void EditDelete([In] bool bSelection);

		[DispId(15800)]
		void MeasureWinHelp(
			[In] int lWndHandle,
			[In, MarshalAs(UnmanagedType.BStr)] string bstrHelpPath,
			[In] int lCommand,
			[In] int lData);
	}
}
