// Stand-in for the vendor's base library: namespaces that the tree's files import (their types are not called).
namespace Infragistics.Win.ToolTips { internal static class BaseNamespaceToolTips { } }
namespace Infragistics.Win.UIElementWrapper { internal static class BaseNamespaceUIElementWrapper { } }
namespace Infragistics.Win.UltraWinToolTip { internal static class BaseNamespaceUltraWinToolTip { } }
namespace Infragistics.Win.Printing { internal static class BaseNamespacePrinting { } }
namespace Infragistics.Win.UltraWinMaskedEdit { internal static class BaseNamespaceUltraWinMaskedEdit { } }
