namespace A10024_DDA
{
	/// <summary>
	/// The edition of the uploader, chosen by the Variant setting in App.config.
	/// </summary>
	public enum Variant
	{
		TELDARIO,
		TELDARIO_XT,
		TELDARIO_RESEARCH
	}
}
