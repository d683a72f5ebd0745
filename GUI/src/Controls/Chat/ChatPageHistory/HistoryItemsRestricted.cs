/*
 * Keeps every item in the container but limits the HTML cache to the newest lastMessagesCount
 * items. After each add, the base class first updates its full cache, and
 * RebuildRestrictedHtmlCache then replaces it with the tail.
 */
namespace GUI.Controls.Chat.ChatPageHistory
{
	public class HistoryItemsRestricted : HistoryItems
	{
		private readonly int _lastMessagesCount;

		public HistoryItemsRestricted(int lastMessagesCount)
		{
			_lastMessagesCount = lastMessagesCount;
		}

		public override string Html
		{
			get { return _htmlCache.ToString(); }
		}

		public override bool CanAddHistoryItem(BaseHistoryItem historyItem)
		{
			lock (lockObj) return _container.Count == 0 || _container[0].Date < historyItem.Date;
		}

		public override void AddHistoryItem(BaseHistoryItem historyItem)
		{
			base.AddHistoryItem(historyItem);
			RebuildRestrictedHtmlCache();
		}

		public void RebuildRestrictedHtmlCache()
		{
			lock (lockObj)
			{
				// With 12 items and a limit of 10, rootIndex is 2 and items 2 to 11 are appended.
				// With fewer items than the limit, it clamps to 0.
				int rootIndex = _container.Count - _lastMessagesCount;
				if (rootIndex < 0) rootIndex = 0;

				_htmlCache.Clear();
				for (int i = rootIndex; i < _container.Count; i++)
				{
					_htmlCache.Append(_container[i]);
				}
			}
		}
	}
}
