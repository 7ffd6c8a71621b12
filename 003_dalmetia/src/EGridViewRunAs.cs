/*
 * Names the grid run modes, where several members are aliases that share the same numeric value.
 */
namespace dalmetia
{
    public enum EGridViewRunAs
    {
        RunAsReader =0,
        RunAsEditor =1,
        NORMAL =-1,
        /// <summary>
        /// READER and OnReader equal 0, and EDITOR and OnEditor equal 1.
        /// </summary>
        READER =RunAsReader,
        EDITOR =RunAsEditor,
        PSI_READER =2,
        PSI_EDITOR =3,
        OnReader =RunAsReader,
        OnEditor =RunAsEditor,
        OnPsiReader =PSI_READER,
        OnPsiEditor =PSI_EDITOR,
        OnPreview =4,
    }
}
