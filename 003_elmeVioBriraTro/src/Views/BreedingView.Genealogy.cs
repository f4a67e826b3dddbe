/*
 * Handles the genealogy diagram in the breeding view: what happens when the user selects, deletes,
 * opens or double-clicks the diagram's nodes and links. Nodes carry a GenealogyItem and links
 * carry a GenealogyLink as their DataContext, and every handler reads the current selection from
 * ParentsDiagramDataBindingController.Diagram. Selection changes set which of the four action
 * buttons the user can use and which links are highlighted. Deleting a link removes it from diag,
 * sends a removal query and then reloads the diagram. Opening a node shows another BreedingView in
 * detail mode for that node's Id.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraDiagram;
using elmeVio.CarRental.Components;
using elmeVio.CarRental;
using elmeVio.BriraTro.Shared.DataContracts;
using elmeVio.BriraTro.Shared.Enums;

namespace elmeVio.BriraTro.Views
{
    public partial class BreedingView : BaseView
    {
        /// <summary>
        /// Removes every selected link, treating Item1 as the parent and Item2 as the child.
        /// Selected nodes and other non-link items are skipped without notice.
        /// </summary>
        private void deleteConnectionSimpleButton_Click(object sender, EventArgs e)
        {
            if (ParentsDiagramDataBindingController.Diagram.SelectedItems.Count > 0)
            {


                foreach (var item in ParentsDiagramDataBindingController.Diagram.SelectedItems)
                {
                    var itemData = item.DataContext as GenealogyLink;
                    if (itemData != null)
                    {
                        var di1 = itemData.Item1;
                        var di2 = itemData.Item2;

                        // The removal query runs only when diag reports that it removed the pair.
                        // A pair that diag does not find is therefore never sent, and the loop
                        // simply moves on to the next item.
                        if (diag.RemoveConnection(di1.Id, di2.Id))
                        {
                            // Sends the parent and child Ids as named values "parent_id" and
                            // "child_id", one query per removed link. The query wraps them in an
                            // object array.
                            Query(DataSourceNameQuery.GenealogyConnectionRemove, new object[]
                            {
                                GetNamesAndValuesFromComponents(new Tuple<string, object>("parent_id", di1.Id),
                                    new Tuple<string, object>("child_id", di2.Id))
                            });
                        }
                    }
                }

                // Reloads the diagram once, after all selected links are handled, rather than once
                // per link. It runs even when no query was sent.
                refreshParentsGenealogy(10);
            }
            else
            {
                // With nothing selected, the user only gets an information box and no data
                // changes.
                MessageBox.Show("Nevybrali ste žiadnu položku. Najprv označte položku v strome.", "Potvrdenie",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }




        /// <summary>
        /// Rewrites the Type of every connection in filteredDiagram on each call. A connection
        /// becomes Selected when either endpoint has the given id, and every other connection
        /// becomes NonSelected, so no old highlight is left behind.
        /// </summary>
        void MarkItemConnections(int? id)
        {
            foreach (var con in filteredDiagram.Connections)
            {
                // A null id uses the lifted == operator, which is true only against an endpoint Id
                // that is itself null.
                if (con.Item1.Id == id || con.Item2.Id == id)
                {
                    con.Type = GenealogyLinkType.Selected;
                }
                else
                {
                    con.Type = GenealogyLinkType.NonSelected;
                }
            }
        }

        /// <summary>
        /// Sorts the selection into one of three cases and sets each button's behaviour for all
        /// four view modes (Detail, New, Edit, Custom). Within each case every mode gets the same
        /// setting, so the current view mode never changes which actions are allowed.
        /// </summary>
        private void diagramControl3_SelectionChanged(object sender, DiagramSelectionChangedEventArgs e)
        {

            if (ParentsDiagramDataBindingController.Diagram.SelectedItems.Count > 0)
            {

                var containsConn = false;
                var itemCount = 0;
                // Counts selected nodes until the first link appears. Once a link is found the
                // loop stops, so itemCount may be lower than the number of nodes actually
                // selected.
                foreach (var item in ParentsDiagramDataBindingController.Diagram.SelectedItems)
                {
                    if (item.DataContext is GenealogyLink)
                    {
                        containsConn = true;
                        break;
                    }
                    else if (item.DataContext is GenealogyItem)
                    {
                        itemCount++;
                    }
                }

                // Example: selecting two nodes and no links gives containsConn false and itemCount
                // 2. Every action is then read-only, because adding a parent or child, or opening
                // details, needs exactly one node.
                if (!containsConn && itemCount > 1)
                {
                    addChildSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;

                    addChildSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;


                    addChildSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;


                    addChildSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    // Passes null here to reset the link highlighting. As noted in
                    // MarkItemConnections, null matches only endpoints whose Id is null.
                    MarkItemConnections(null);
                }
                else if (!containsConn && itemCount == 1)
                {
                    addChildSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    addParentSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    deleteConnectionSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;

                    addChildSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    addParentSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    deleteConnectionSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.NewModeBehaviour = BaseViewModeComponentBehaviour.Visible;


                    addChildSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    addParentSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    deleteConnectionSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;

                    addChildSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    addParentSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    deleteConnectionSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    detailSimpleButton2.CustomModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    // Highlights the links touching the selected node. The node is read from
                    // SelectedItems[0].
                    MarkItemConnections((ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext as GenealogyItem).Id);
                }
                else
                {
                    addChildSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    detailSimpleButton2.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;


                    addChildSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    detailSimpleButton2.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;

                    addChildSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    detailSimpleButton2.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;

                    addChildSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    addParentSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                    deleteConnectionSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.Visible;
                    detailSimpleButton2.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;

                    MarkItemConnections(null);

                }



            }
            else
            {
                addChildSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                addParentSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                deleteConnectionSimpleButton.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                detailSimpleButton2.DetailModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;

                addChildSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                addParentSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                deleteConnectionSimpleButton.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                detailSimpleButton2.NewModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;


                addChildSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                addParentSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                deleteConnectionSimpleButton.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                detailSimpleButton2.EditModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;


                addChildSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                addParentSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                deleteConnectionSimpleButton.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                detailSimpleButton2.CustomModeBehaviour = BaseViewModeComponentBehaviour.ReadOnly;
                MarkItemConnections(null);
            }
            // The assignments above only store a setting per mode. These calls apply the setting
            // that matches the current ViewMode, so the buttons change as soon as the selection
            // changes.
            addChildSimpleButton.UpdateBehaviour(ViewMode);
            addParentSimpleButton.UpdateBehaviour(ViewMode);
            deleteConnectionSimpleButton.UpdateBehaviour(ViewMode);
            detailSimpleButton2.UpdateBehaviour(ViewMode);
        }



        /// <summary>
        /// Opens a new detail-mode BreedingView for the first selected item, but only if that item
        /// is a node. It does nothing when the first selected item is a link.
        /// </summary>
        private void detailSimpleButton2_Click(object sender, EventArgs e)
        {

            if (ParentsDiagramDataBindingController.Diagram.SelectedItems.Count > 0)
            {


                if (ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext is GenealogyItem)
                {
                    ControllerUtils.Default.OpenView<BreedingView>(true, BaseViewMode.DetailMode,
                        (ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext as GenealogyItem)
                        .Id);
                }

            }
        }

        /// <summary>
        /// Does the same as detailSimpleButton2_Click. It checks only the first selected item and
        /// ignores any others.
        /// </summary>
        private void detailSimpleButton1_Click(object sender, EventArgs e)
        {


            if (ParentsDiagramDataBindingController.Diagram.SelectedItems.Count > 0)
            {


                if (ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext is GenealogyItem)
                {
                    ControllerUtils.Default.OpenView<BreedingView>(true, BaseViewMode.DetailMode,
                        (ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext as GenealogyItem)
                        .Id);
                }

            }
        }

        /// <summary>
        /// Builds connectors for GenealogyLink data from the "BlueConnection" template. For any
        /// other data object, e.Connector is left as it is.
        /// </summary>
        private void ParentsDiagramDataBindingController_GenerateConnector(object sender,
            DiagramGenerateConnectorEventArgs e)
        {
            if (e.DataObject is GenealogyLink)
            {
                e.Connector = e.CreateConnectorFromTemplate("BlueConnection");
            }
        }

        /// <summary>
        /// Empty handler. Existing connectors keep whatever the controller already set.
        /// </summary>
        private void ParentsDiagramDataBindingController_UpdateConnector(object sender,
            DiagramUpdateConnectorEventArgs e)
        {
        }

        /// <summary>
        /// Empty handler. A change of data source triggers no extra work here.
        /// </summary>
        private void ParentsGenealogyLinkBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicking acts like the detail buttons. It opens the first selected node, and a
        /// link selected first is ignored.
        /// </summary>
        private void diagramControl3_DoubleClick(object sender, EventArgs e)
        {
            if (ParentsDiagramDataBindingController.Diagram.SelectedItems.Count > 0)
            {


                if (ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext is GenealogyItem)
                {
                    ControllerUtils.Default.OpenView<BreedingView>(true, BaseViewMode.DetailMode,
                        (ParentsDiagramDataBindingController.Diagram.SelectedItems[0].DataContext as GenealogyItem)
                        .Id);
                }

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the managed path (disposing true), and only when
            // one was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base class is called in both paths so it can release its own resources.
            base.Dispose(disposing);
        }
    }
}
