/*
 * Connects an export selection view to a list of export descriptors, matching the two by
 * descriptor name. The constructor fills the view from the descriptors, and after that each change
 * in the view's selection writes back to every descriptor's export flag and enables submitting
 * only while something is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NetSpot.Discover
{
    public class ExportSelectorPresenter
    {
        #region --- Fields ---

        private IExportSelectorView            View;
        private IExportNetworkDescriptorProvider Model;

        #endregion

        #region --- Constructor ---

        public ExportSelectorPresenter(IExportSelectorView view, IExportNetworkDescriptorProvider model)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view), "The value of the parameter is null.");
            if (model == null)
                throw new ArgumentNullException(nameof(model), "The value of the parameter is null.");

            // Both lists are sized up front to the descriptor count, which is the maximum either
            // list can reach.
            var itemList = new List<string>(model.Descriptors.Count);
            var selectedList = new List<string>(model.Descriptors.Count);

            foreach (var descriptor in model.Descriptors)
            {
                itemList.Add(descriptor.Name);

                if (descriptor.IsExportable)
                    selectedList.Add(descriptor.Name);
            }

            // The view is filled before the handler is attached, so selecting the preset items
            // here does not write back to the model.
            view.Items = itemList;
            view.SelectedItems = selectedList;
            view.CanSubmit = selectedList.Count != 0;


            View = view;
            Model = model;

            View.Selected += View_SelectedItemsChanged;
        }

        #endregion

        #region --- Events handlers ---

        private void View_SelectedItemsChanged(object sender, EventArgs e)
        {
            bool hasExportable = false;

            foreach (var descriptor in Model.Descriptors)
            {
                // The assignment stores the result into the descriptor and also feeds the OR.
                // Because '|=' does not short-circuit, every descriptor is updated. Example: with
                // selections {A} among A, B, C, A becomes true and B and C become false, so
                // hasExportable is true. Descriptors with the same name always get the same flag.
                // SelectedItems builds a new list on each iteration.
                hasExportable |= descriptor.IsExportable =
                    View.SelectedItems.Contains(descriptor.Name);
            }

            View.CanSubmit = hasExportable;
        }

        #endregion

    }
}
