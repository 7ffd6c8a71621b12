/*
 * Records which dialog button was chosen: 1 for confirm, 0 for close.
 */
namespace dalmetia
{
    public enum EDialogButtonResult
    {
        eConfirmButtonSelect = 1,
        eCloseButtonSelect = 0,
    }
}
