namespace A10024_DDA
{
	/// <summary>
	/// The events of the detect view's class. MASK picks the kind, MASK_VALUE its value (up to
	/// 1000). ABORT_TRANSFER is the cancel that the view sends.
	/// </summary>
	public enum Event : uint
	{
		DETECT_EVENT_BASE = 0x01000000,
		DEVICE_DETECTED = 0x01010000,
		PROGRESS_INFO = 0x01020000,
		PROGRESS_TIMER_BASED_START = 0x01030000,
		DATA_UPLOADING = 0x01040000,
		MASK = 0xFFFF0000,
		MASK_VALUE = 0x0000FFFF,
		ABORT_TRANSFER = ParentForm.LPF_DDA_OP_CANCELLED
	}
}
