namespace SolviZa
{
    /// <summary>
    /// What the about box does with its Register button (AboutBox.InitData, UpdateLicenseData).
    /// </summary>
    public enum ButtonStatus
    {
        ButtonEnable,
        ButtonDisable,
        ButtonInvisible,
        ButtonVisible
    }
}
