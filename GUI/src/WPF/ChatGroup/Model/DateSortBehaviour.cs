/*
 * Attached properties that let a DataGrid column sort through a ConversationDateSorter instead of
 * the grid's default sort. Setting AllowCustomSort to true on the grid hooks its Sorting event,
 * and CustomSorter on a column supplies the comparer. On a sort request the handler flips the
 * column's direction, copies it into the sorter and makes the sorter the CustomSort of the grid's
 * ListCollectionView. ManuallySort runs the same handler from code.
 */
namespace GUI.WPF.ChatGroup.Model
{
    using System.Windows;
    using System.Windows.Controls;


    public class DateSortBehaviour
    {
        public static readonly DependencyProperty CustomSorterProperty =
            DependencyProperty.RegisterAttached("CustomSorter", typeof(ConversationDateSorter), typeof(DateSortBehaviour));

        public static ConversationDateSorter GetCustomSorter(DataGridColumn gridColumn)
        {
            return (ConversationDateSorter)gridColumn.GetValue(CustomSorterProperty);
        }

        public static void SetCustomSorter(DataGridColumn gridColumn, ConversationDateSorter value)
        {
            gridColumn.SetValue(CustomSorterProperty, value);
        }

        public static readonly DependencyProperty AllowCustomSortProperty =
            DependencyProperty.RegisterAttached("AllowCustomSort", typeof(bool), typeof(DateSortBehaviour),
            new UIPropertyMetadata(false, OnAllowCustomSortChanged));

        public static bool GetAllowCustomSort(DataGrid grid)
        {
            return (bool)grid.GetValue(AllowCustomSortProperty);
        }

        public static void SetAllowCustomSort(DataGrid grid, bool value)
        {
            grid.SetValue(AllowCustomSortProperty, value);
        }

        private static void OnAllowCustomSortChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = d as DataGrid;
            if (grid == null)
                return;

            var oldValue = (bool)e.OldValue;
            var newValue = (bool)e.NewValue;

            // Hooks only on a false-to-true change and unhooks otherwise. A new delegate instance
            // can remove the handler because delegate equality compares target and method.
            if (!oldValue && newValue)
            {
                grid.Sorting += new DataGridSortingEventHandler(HandleCustomSorting);
            }
            else
            {
                grid.Sorting -= new DataGridSortingEventHandler(HandleCustomSorting);
            }
        }

        public static void ManuallySort(DataGrid sender, DataGridSortingEventArgs e)
        {
            HandleCustomSorting(sender, e);
        }

        private static void HandleCustomSorting(object sender, DataGridSortingEventArgs e)
        {
            var dataGrid = sender as DataGrid;

            // The flag is re-checked because ManuallySort can call this for grids that never
            // enabled custom sorting.
            if (dataGrid == null || !GetAllowCustomSort(dataGrid)) return;


            var view = dataGrid.ItemsSource as System.Windows.Data.ListCollectionView;
            var customSorter = GetCustomSorter(e.Column);

            // Handled stays false when the ItemsSource is not a ListCollectionView or the column
            // has no sorter, so the grid's built-in sort still runs.
            if (view == null || customSorter == null)
                return;

            // Marks the event handled so the DataGrid's own sort does not replace the custom
            // order.
            e.Handled = true;

            // Ascending becomes Descending, and Descending or null becomes Ascending, so a
            // never-sorted column sorts ascending on first click.
            var sortDirection = (e.Column.SortDirection ?? System.ComponentModel.ListSortDirection.Descending) == System.ComponentModel.ListSortDirection.Ascending
                ? System.ComponentModel.ListSortDirection.Descending
                : System.ComponentModel.ListSortDirection.Ascending;

            e.Column.SortDirection = customSorter.SortDirection = sortDirection;

            // Assigning CustomSort makes the view re-sort using the sorter's comparer and its
            // updated SortDirection.
            view.CustomSort = customSorter;
        }
    }

}
