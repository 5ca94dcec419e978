/*
 * Read-only flags each stage reports: whether it can move next or back, which buttons show, and
 * whether breadcrumbs show.
 */
namespace ED.UI.ViewModels
{
    public interface IStageViewModelBase
    {
        bool CanMoveNext { get; }

        bool CanMoveBack { get; }

        bool CanShowNext { get; }

        bool CanShowBack { get; }

        bool CanShowClose { get; }

        bool CanShowFinish { get; }

        bool ShowBreadCrumbs { get; }
    }
}
