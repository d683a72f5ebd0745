using System;
using System.Collections.Generic;
using GUI.Controls.Chat.ChatPageHistory;
using GUI.Controls.Smiles;
using Xunit;

namespace Tests.GUIForms
{
    /// <summary>
    /// The chat window's earlier history, which shows only as many of the last messages as the settings ask for.
    /// </summary>
    [Collection("DataStore")]
    public class OldHistoryTests
    {
        [Fact]
        public void OldHistory_ShowsOnlyTheLastMessages()
        {
            Tests.GUIProfile.ClientProfile.Load();
            var smiles = new SmilesConverter(new List<SmileTemplate>(), string.Empty);
            var history = new HistoryItemsRestricted(2);
            var bodies = new[] { "first", "second", "third" };
            for (var i = 0; i < bodies.Length; i++)
            {
                history.AddHistoryItem(new SystemHistoryItem(DateTime.Now.AddMinutes(i - 10), "Erin", bodies[i], smiles));
            }

            Assert.DoesNotContain("first", history.Html);
            Assert.Contains("second", history.Html);
            Assert.Contains("third", history.Html);
        }
    }
}
