/*
 * Event data carrying categories, error details and an OnlineBookStatus.
 */
using System.Collections.Generic;
using ElleLia.Common;

namespace DataStore.Events
{
    public class CategoriesEventArgs : BaseEntityEventArgs
    {
        public IEnumerable<Category> DataList { get; private set; }
        public OnlineBookStatus OnlineBookStatus { get; private set; }

        /// <summary>
        /// bookStatus defaults to Failure, so callers that omit it report Failure even when
        /// hasError is false; dataList is stored without copying.
        /// </summary>
        public CategoriesEventArgs(IEnumerable<Category> dataList, bool hasError, string errorMessage, OnlineBookStatus bookStatus = OnlineBookStatus.Failure)
            : base(hasError, errorMessage)
        {
            DataList = dataList;
            OnlineBookStatus = bookStatus;
        }
    }
}
