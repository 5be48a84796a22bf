namespace A10024_DDA
{
	/// <summary>
	/// The looks that UploaderForm.ConfigureFlatButton gives a button.
	/// </summary>
	public enum ButtonType
	{
		BUTTON_BLUE,
		BUTTON_WHITE,
		BUTTON_GRAY,
		BUTTON_WHITE_DEACTIVATED
	}
}
