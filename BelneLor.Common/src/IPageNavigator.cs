/*
 * Declares page-based navigation over a data source. Navigate takes a movement kind and a position
 * and returns the rows reached, with page size and page count settable by the caller.
 */
namespace BelneLor.Common {
    public interface IPageNavigator {
        bool SupportsPaging { get; }
        int ScrollRange { get; }
        int PageSize { get; set; }
        int PageCount { get; set; }

        object[] Navigate(PageNavigation navigate, object position);
    }

    public enum PageNavigation {
        None,
        Home,
        PageUp,
        Up,
        Down,
        PageDown,
        End,
        MoveTo,
        Find,
        Enumerate,
        IsEmpty,
        Seek,
        First,
        FirstPage,
        Top,
        Bottom,
        JumpFirst,
        JumpLast,
        JumpFirstFind,
        PageUpFind,
        PageDownFind,
        FindInIncomplete,
    }
}
