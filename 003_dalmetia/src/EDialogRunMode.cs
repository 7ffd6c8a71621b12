/*
 * Marks the dialog's state: add, copy and add, modify, or read-only.
 */
namespace dalmetia
{
    public enum EDialogRunMode
    {
        eAddMode =1,        //想对话框表示状态：增加
        eCopyAddModel =2,   //想对话框表示状态：复制并增加
        eMofifyMode = 3,    //想对话框表示状态：修改
        eReadOnlyMode = 4,  //想对话框表示状态：只读
    }
}
