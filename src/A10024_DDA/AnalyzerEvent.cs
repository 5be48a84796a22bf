namespace A10024_DDA
{
	/// <summary>
	/// The commands of the upload failure view.
	/// </summary>
	public enum AnalyzerEvent : uint
	{
		AnalyzerEvent_CancelUpload = ParentForm.LPF_DDA_OP_CANCELLED,
		AnalyzerEvent_TryAgain = ParentForm.LPF_DDA_RETRY_SEND_ANALYZER_DATA
	}
}
