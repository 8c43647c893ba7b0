/*
 * Draws a line chart of DailySum values over time onto a canvas taken from a GamePages or LookAt
 * page. Render drives each redraw. It clears the canvas, then CalculateBounds fixes the date and
 * value ranges. DrawCoordinateSystem then adds horizontal grid lines with price labels and the
 * first and last dates, and DrawStockData draws the series as one thick path. GetX and GetY map
 * dates and values into a fixed 480 by 300 box using the bounds from CalculateBounds, so the
 * bounds must be set before anything is drawn. A shared start index skips the first entry when
 * there are more than 100.
 */
namespace TheStockGame
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Microsoft.Phone.Controls;



    public sealed class HistoryGraph : Control
    {
        private Brush lineBrush;
        private Brush stockBrush;
        /// <summary>
        /// The drawing area in canvas pixels is fixed here, not read from the canvas, so GetX and
        /// GetY always map into a 480 by 300 box.
        /// </summary>
        private double height = 300;
        private double width = 480;
        private readonly int drawMargin = 10;
        private readonly int labelHeight = 50;
        private readonly int unit = 1000;
        private readonly int verticalPadding = 100;
        private DateTime lowDate;
        private DateTime highDate;
        /// <summary>
        /// These bounds are set by CalculateBounds and read by GetY and DrawCoordinateSystem; they
        /// keep their earlier values when Render gets no data.
        /// </summary>
        private int lowValue;
        private int hightValue;
        private Canvas HistoryGraphClient;
        private int startIndex;

        /// <summary>
        /// Only the two page types supply a target canvas; any other page, or null, throws. Brushes
        /// come from the phone theme, so lines follow its foreground and accent colours.
        /// </summary>
        public HistoryGraph(PhoneApplicationPage page)
        {
            var gamePages = page as GamePages;
            var lookAt = page as LookAt;

            if (gamePages != null)
            {
                HistoryGraphClient = gamePages.chartCanvas;
            }
            else if (lookAt != null)
            {
                HistoryGraphClient = lookAt.ChartCanvas;
            }
            else
            {
                throw new InvalidPageException("Only GamePages and LookAt currently can use HistoryGraph");
            }
            

            lineBrush = Application.Current.Resources["PhoneForegroundBrush"] as Brush;
            stockBrush = Application.Current.Resources["PhoneAccentBrush"] as Brush;
        }

        public int GetStartIndex()
        {
            return startIndex;
        }

        public void SetStartIndex(int value)
        {
            startIndex = value;
        }

        public void Render(List<DailySum> sums)
        {
            // This must be set before CalculateBounds and DrawStockData, which both begin at this
            // index.
            SetStartIndex(sums != null && sums.Count > 100 ? 1 : 0);
            HistoryGraphClient.Children.Clear();
            if (sums != null && sums.Count > 0)
            {
                CalculateBounds(sums);
            }

            // The axes are drawn even with no data, using bounds left from a previous call or the
            // field defaults.
            DrawCoordinateSystem();

            if (sums != null && sums.Count > 0)
            {
                DrawStockData(sums);
            }
        }

        private double GetX(DateTime date)
        {
            // Time maps linearly onto x from drawMargin to width - 3 * drawMargin: a date halfway
            // through the range gives p = 0.5 and x = 440 * 0.5 + 10 = 230.
            double p = (date.Ticks - lowDate.Ticks) / (double)(highDate.Ticks - lowDate.Ticks);

            return (width - 4 * drawMargin) * p + drawMargin;
        }

        private double GetY(double value)
        {
            double p = (value - lowValue) / (hightValue - lowValue);

            // The bottom labelHeight pixels are kept for date labels. lowValue maps to y = 250 and
            // hightValue to y = 0, inverted because canvas y grows downward.
            return height - ((height - labelHeight) * p + labelHeight);
        }

        private void CalculateBounds(List<DailySum> sums)
        {
            // first calculate the data min/max
            lowValue = sums.Count==1 ? 100000 : Int32.MaxValue;

            hightValue = sums.Count == 1 ? 100000 : Int32.MinValue;
            highDate = sums[sums.Count - 1].GetDate();
            lowDate = sums[GetStartIndex()].GetDate();

            for (int i = GetStartIndex(); i < sums.Count; i++)
            {
                DailySum s = sums[i];
                if (s.GetSum() < lowValue)
                {
                    // Sums are truncated to int when stored as bounds.
                    lowValue = (int)s.GetSum();
                }
                if (s.GetSum() > hightValue)
                {
                    hightValue = (int)s.GetSum();
                }


            }

            // Equal first and last dates would make GetX divide by zero, so the range is stretched
            // by one day.
            if (highDate.Ticks == lowDate.Ticks)
            {
                highDate += new TimeSpan(24, 0, 0);
            }

            // add/round order of 1000s
            lowValue -= verticalPadding;
            // Example: a minimum of 103450 becomes 103350, then integer division floors it to
            // 103000.
            lowValue = lowValue / unit * unit;

            hightValue += unit / 2;
            // Example: a maximum of 107200 becomes 107700, then 107000 + 1000 = 108000, so for
            // positive sums the top bound lies above the highest sum.
            hightValue = hightValue / unit * unit + unit;
        }

        private void DrawCoordinateSystem()
        {
            // calculate vertical step size horizontal lines
            int stepSize = (hightValue - lowValue) / 5;
            // then round spacing to the nearest multiple of 250 (at least 250), 1000 or 5000
            if (stepSize <= 1000)
            {
                // Example: a range of 2000 gives a step of 400, and (400 + 125) / 250 * 250 = 500.
                stepSize = Math.Max(500 / 2, (stepSize + 500 / 4) / (500 / 2) * (500 / 2));
            }
            else if (stepSize <= 2500)
            {
                stepSize = (stepSize + 500) / 1000 * 1000;
            }
            else
            {
                stepSize = (stepSize + 2500) / 5000 * 5000;
            }
            // the first line lies a whole number of steps below 100000, at or below the lowest value.
            int firstLine = (100000 - (int)Math.Ceiling((100000 - lowValue) / (double)stepSize) * stepSize);
            // do the same for end of graph, as we don't want parts of visible lines off screen
            int lastLine = 100000 - (int)Math.Ceiling((100000 - hightValue) / (double)stepSize) * stepSize;

            // now draw lines, from firstLine to lastLine
            int value = firstLine;
            while (value <= lastLine)
            {
                // firstLine can fall below lowValue, so lines outside the bounds are skipped.
                if (value >= lowValue && value <= hightValue)
                {
                    Path p = new Path();
                    p.Stroke = lineBrush;
                    p.StrokeThickness = 2;

                    Point lineStart = new Point(GetX(lowDate), GetY(value));
                    Point lineEnd = new Point(GetX(highDate), GetY(value));

                    LineGeometry geom = new LineGeometry();
                    geom.StartPoint = lineStart;
                    geom.EndPoint = lineEnd;

                    p.Data = geom;
                    HistoryGraphClient.Children.Add(p);

                    int valueRange = hightValue - lowValue;

                    // The bottom 8% of the range gets no price label, since it would share a top
                    // with the date labels placed at GetY(lowValue). With a range of 2000, a line
                    // at 99000 is unlabelled and one at 99500 is labelled.
                    if ((value - lowValue) >= (valueRange * 0.08))
                    {
                        TextBlock tb = new TextBlock();
                        tb.Text = AppUtilities.FormatPriceText(value);
                        tb.Foreground = lineBrush;
                        Canvas.SetLeft(tb, GetX(lowDate));
                        Canvas.SetTop(tb, GetY(value));

                        HistoryGraphClient.Children.Add(tb);
                    }
                }

                // move along to next horizontal
                value += stepSize;
            }

            // label the first and the last date
            TextBlock textBlock1 = new TextBlock();
            textBlock1.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            textBlock1.Text = lowDate.ToShortDateString();
            textBlock1.Foreground = lineBrush;
            textBlock1.UpdateLayout();

            Canvas.SetLeft(textBlock1, GetX(lowDate));
            Canvas.SetTop(textBlock1, GetY(lowValue));

            HistoryGraphClient.Children.Add(textBlock1);

            TextBlock textBlock2 = new TextBlock();
            textBlock2.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            textBlock2.Text = highDate.ToShortDateString();
            textBlock2.Foreground = lineBrush;
            // UpdateLayout lets ActualWidth be read below to place this label from the right.
            textBlock2.UpdateLayout();

            // The label starts at x = 450, is moved left by 2.3 times its measured width and then
            // right by 20 pixels.
            double rightMargin = 2.3 * textBlock2.ActualWidth;
            Canvas.SetLeft(textBlock2, GetX(highDate) - rightMargin + 2 * drawMargin);
            Canvas.SetTop(textBlock2, GetY(lowValue));

            HistoryGraphClient.Children.Add(textBlock2);
        }

        private void DrawStockData(List<DailySum> s)
        {
            Path p = new Path();
            // A miter limit of 1 keeps the 8 pixel line's sharp turns from sticking out as long
            // spikes.
            p.StrokeMiterLimit = 1;
            p.Stroke = stockBrush;
            p.StrokeThickness = 8;

            PathGeometry geom = new PathGeometry();

            // start path at initial point
            PathFigure seg = new PathFigure();

            seg.IsClosed = false;
            seg.StartPoint = new Point(GetX(s[GetStartIndex()].GetDate()), GetY(s[GetStartIndex()].GetSum()));

            // A single point alone would draw nothing, so it becomes a horizontal run of width / 2
            // = 240 pixels to the right.
            if (s.Count == 1)
            {
                LineSegment line = new LineSegment();
                line.Point = new Point(GetX(s[GetStartIndex()].GetDate()) + width / 2, GetY(s[GetStartIndex()].GetSum()));
                seg.Segments.Add(line);
            }
            else
            {
                // Each later entry adds one straight segment joined to the previous point.
                for (int i = GetStartIndex() + 1; i < s.Count; i++)
                {
                    Point p2 = new Point(GetX(s[i].GetDate()), GetY(s[i].GetSum()));

                    LineSegment line = new LineSegment();
                    line.Point = p2;
                    seg.Segments.Add(line);
                }
            }
            
            geom.Figures.Add(seg);
            p.Data = geom;
            HistoryGraphClient.Children.Add(p);
            
        }
    }
}
