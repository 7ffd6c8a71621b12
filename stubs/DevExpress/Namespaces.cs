// Stand-in for DevExpress WinForms: namespaces that the project names in using lines but from which
// it calls nothing. Each holds one empty marker class so that the using lines compile; this is not
// the vendor's code.

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Scrolling
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Layout
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraLayout.Implementation
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraLayout.Customization
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraRichEdit.Commands
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Marks the namespace; nothing uses it.</summary>
    public static class NamespaceMarker { }
}
