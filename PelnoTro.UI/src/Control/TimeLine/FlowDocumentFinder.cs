using System;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows;
using System.Globalization;
using System.Reflection;

namespace PelnoTro.UI.Control.TimeLine
{
    /// <summary>
    /// Wraps the TextRangeBase.Find method so that it can be used without employing Reflection in code
    /// </summary>
    public static class FlowDocumentFinder
    {
        [Flags]
        public enum FindFlags
        {
            None = 0,
            MatchCase = 0x00000001,
            FindInReverse = 0x00000002,
            FindWholeWordsOnly = 0x00000004,
            MatchDiacritics = 0x00000008,
            MatchKashida = 0x00000010,
            MatchAlefHamza = 0x00000020
        };

        private static MethodInfo _findMethod;

        public static bool Contains(this FlowDocument document, string input)
        {
            TextRange result = null;

            if (document.ContentStart.CompareTo(document.ContentEnd) < 0)
            {
                try
                {
                    if (_findMethod == null)
                    {
                        _findMethod = typeof(TextRange).Assembly.GetType("System.Windows.Documents.TextRangeBase").GetMethod("Find", BindingFlags.Static|BindingFlags.Public);
                    }

                    object searchResult = _findMethod.Invoke(null, new object[]
                                                                       {
                                                                           document.ContentStart,
                                                                           document.ContentEnd,
                                                                           input,
                                                                           FindFlags.None,
                                                                           CultureInfo.InvariantCulture
                                                                       });
                    result = searchResult as TextRange;
                }
                catch (Exception)
                {
                    result = null;
                }
            }
            if (result != null)
            {
                // Highlight the text in brown
                HighLightText(result, Brushes.Brown);
                // Change the Font's weight to Bold.
                result.ApplyPropertyValue(TextElement.FontWeightProperty, FontWeights.Bold);
                // Return true if match found
                return true;
            }
            // Return false if match not found
            return false;
        }

        public static TextEffect HighLightText(TextRange range, Brush brush)
        {
            TextEffect effect = new TextEffect { Foreground = brush };
          if (range.Start.Parent is Inline)
            {
                Inline inline = (Inline)range.Start.Parent;
                effect.PositionStart = Math.Abs(range.Start.GetOffsetToPosition(inline.ContentStart));
                effect.PositionCount = Math.Abs(range.End.GetOffsetToPosition(range.Start));
            }
            else if (range.Start.Parent is Block)
            {
                Block block = (Block)range.Start.Parent;
                effect.PositionStart = Math.Abs(range.Start.GetOffsetToPosition(block.ContentStart));
                effect.PositionCount = Math.Abs(range.End.GetOffsetToPosition(range.Start));
            }
            TextEffectTarget[] val = TextEffectResolver.Resolve(range.Start, range.End, effect);
            foreach (TextEffectTarget target in val)
            {
                target.Enable();
            }
            return effect;
        }
    }
}
