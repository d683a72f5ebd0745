/*
 * Keeps chat history items in date order together with a cached concatenation of their string
 * output, guarded by one shared lock object. An item newer than the last one is appended, and only
 * its text is added to the cache. An older item is inserted at its sorted place, and the whole
 * cache is rebuilt. Html reads the cache without taking the lock.
 */
using System.Collections.Generic;
using System.Text;
using System;

namespace GUI.Controls.Chat.ChatPageHistory
{
	public class HistoryItems : IEnumerable<BaseHistoryItem>
	{
		private const int RTimeShift = -1;
		protected List<BaseHistoryItem> _container = new List<BaseHistoryItem>();
		protected StringBuilder _htmlCache = new StringBuilder();
		/// <summary>
		/// The reference time is one minute before construction, so an empty container accepts
		/// items dated up to a minute before it was created.
		/// </summary>
		private readonly DateTime _containerCreationTime = DateTime.Now.AddMinutes(RTimeShift);
		protected object lockObj = new object();

		public BaseHistoryItem this[int index]
		{
			get
			{
				lock (lockObj) return _container[index];
			}
		}

		public virtual string Html
		{
			get { return _htmlCache.ToString(); }
		}

		public int Count
		{
			get { lock (lockObj) return _container.Count; }
		}

		#region IEnumerator<HistoryItem> Members

		public IEnumerator<BaseHistoryItem> GetEnumerator()
		{
			lock (lockObj) return _container.GetEnumerator();
		}

		#endregion

		#region IEnumerator Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			lock (lockObj) return _container.GetEnumerator();
		}

		#endregion

		public virtual bool CanAddHistoryItem(BaseHistoryItem historyItem)
		{
			// With items present, the new date is compared with the first and oldest item, not the
			// last.
			lock (lockObj) return _container.Count == 0 ? _containerCreationTime < historyItem.Date : _container[0].Date < historyItem.Date;
		}

		/// <summary>
		/// Adds history item to container. 
		/// </summary>
		/// <param name="historyItem">Item to be added to container.</param>
		public virtual void AddHistoryItem(BaseHistoryItem historyItem)
		{
			lock (lockObj)
			{
				if (_container.Count == 0) 
				{ 
					AppendItem(historyItem); 
					return; 
				}

				// An item whose date equals the last date is not appended and goes through
				// InsertItem instead.
				if (_container[_container.Count - 1].Date < historyItem.Date) AppendItem(historyItem);
				else InsertItem(historyItem);
			}
		}

		private void AppendItem(BaseHistoryItem historyItem)
		{
			lock(lockObj)
			{
				_container.Add(historyItem);
				AppendItemToHtml(historyItem);
			}
		}

		private void AppendItemToHtml(BaseHistoryItem historyItem)
		{
			_htmlCache.Append(historyItem.ToString());
		}
		
		private void InsertItem(BaseHistoryItem historyItem)
		{
			int position = CalculatePositionToInsert(historyItem);

			_container.Insert(position, historyItem);
			RebuildHtmlCache();
		}

		private int CalculatePositionToInsert(BaseHistoryItem historyItem)
		{
			lock(lockObj)
			{
				int position = 0; 
				// The loop stops at the first strictly later date, so equal dates land after
				// existing ones: for dates 1,2,2,3, inserting 2 gives position 3.
				for (; position < _container.Count; position++) 
					if (_container[position].Date > historyItem.Date) 
						break;
				return position;
			}
		}

		public virtual void RebuildHtmlCache()
		{
            StringBuilder sb;

			lock (lockObj)
			{
				sb = new StringBuilder();

				foreach (BaseHistoryItem itm in _container.ToArray())
				{
					sb.Append(itm);
				}

                _htmlCache.Clear();
				_htmlCache.Append(sb.ToString());
			}
		}
	}
}
