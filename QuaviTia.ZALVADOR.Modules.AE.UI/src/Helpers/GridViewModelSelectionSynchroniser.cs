/*
 * Copies selection from a view model onto a grid in one direction only. When the view model raises
 * a SelectedItems change, the grid's selection is replaced with the view model's current list;
 * grid changes are never copied back. The handler detaches itself while it rewrites the grid.
 * Dispose unhooks the handler and drops both references, and a second call does nothing.
 */
using Common.UI.Interfaces;
using System;
using System.ComponentModel;
using Telerik.Windows.Controls;

namespace AE.UI.Helpers
{
    public class GridViewModelSelectionSynchroniser : IDisposable
    {
        private ISelectedItemsViewModel _viewModel;
        private RadGridView _grid;
        private bool _disposed;

        public GridViewModelSelectionSynchroniser(RadGridView grid, ISelectedItemsViewModel viewModel)
        {
            _grid = grid;
            _viewModel = viewModel;

            HookViewModel();
        }

        private void HookViewModel()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged += viewModel_PropertyChanged;
            }
        }

        private void UnHookViewModel()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= viewModel_PropertyChanged;
            }
        }

        private void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedItems")
            {
                ProcessSelections(sender as ISelectedItemsViewModel);
            }
        }

        private void ProcessSelections(ISelectedItemsViewModel vm)
        {
            // Detaching first means a SelectedItems notification raised while the grid is being
            // refilled is not handled again, so one change can't start a nested refresh.
            UnHookViewModel();
            ReflectSelectionsOnGrid(vm);
            HookViewModel();
        }

        private void ReflectSelectionsOnGrid(ISelectedItemsViewModel vm)
        {
            // Clearing before re-adding deselects items the view model no longer holds; an empty
            // list leaves nothing selected.
            _grid.SelectedItems.Clear();

            foreach (var item in vm.SelectedItems)
            {
                _grid.SelectedItems.Add(item);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnHookViewModel();
                    _viewModel = null;
                    _grid = null;
                }

                _disposed = true;
            }
        }
    }
}
