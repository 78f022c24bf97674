/*
 * Readable names for true and false, for showing, hiding, enabling or disabling wizard buttons.
 */
namespace CertificateManagementTool
{
    /// <summary>
    /// ウィザードのボタンの表示・有効状態を表す定数
    /// </summary>
    public static class WizardButton
    {
        public const bool VISIBLE = true;
        public const bool HIDE = false;
        public const bool ENABLE = true;
        public const bool DISABLE = false;
    }
}
