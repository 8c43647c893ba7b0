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
        private double height = 300;
        private double width = 480;
        private readonly int drawMargin = 10;
        private readonly int labelHeight = 50;
        private readonly int unit = 1000;
        private readonly int verticalPadding = 100;
        private DateTime lowDate;
        private DateTime highDate;
        private int lowValue;
        private int highValue;
        private Canvas canvas;
        private int startIndex;

        public HistoryGraph(PhoneApplicationPage page)
        {
            var gamePages = page as GamePages;
            var lookAt = page as LookAt;

            if (gamePages != null)
            {
                canvas = gamePages.chartCanvas;
            }
            else if (lookAt != null)
            {
                canvas = lookAt.ChartCanvas;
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
            SetStartIndex(sums != null && sums.Count > 100 ? 1 : 0);
            canvas.Children.Clear();
            if (sums != null && sums.Count > 0)
            {
                CalculateBounds(sums);
            }

            DrawCoordinateSystem();

            if (sums != null && sums.Count > 0)
            {
                DrawStockData(sums);
            }
        }

        private double GetX(DateTime date)
        {
            double p = (date.Ticks - lowDate.Ticks) / (double)(highDate.Ticks - lowDate.Ticks);

            return (width - 4 * drawMargin) * p + drawMargin;
        }

        private double GetY(double value)
        {
            double p = (value - lowValue) / (highValue - lowValue);

            return height - ((height - labelHeight) * p + labelHeight);
        }

        private void CalculateBounds(List<DailySum> sums)
        {
            // first calculate the data min/max
            lowValue = sums.Count==1 ? 100000 : Int32.MaxValue;

            highValue = sums.Count == 1 ? 100000 : Int32.MinValue;
            highDate = sums[sums.Count - 1].GetDate();
            lowDate = sums[GetStartIndex()].GetDate();

            for (int i = GetStartIndex(); i < sums.Count; i++)
            {
                DailySum s = sums[i];
                if (s.GetSum() < lowValue)
                {
                    lowValue = (int)s.GetSum();
                }
                if (s.GetSum() > highValue)
                {
                    highValue = (int)s.GetSum();
                }


            }

            if (highDate.Ticks == lowDate.Ticks)
            {
                highDate += new TimeSpan(24, 0, 0);
            }

            // add/round order of 1000s
            lowValue -= verticalPadding;
            lowValue = lowValue / unit * unit;

            highValue += unit / 2;
            highValue = highValue / unit * unit + unit;
        }

        private void DrawCoordinateSystem()
        {
            // calculate vertical step size horizontal lines
            int stepSize = (highValue - lowValue) / 5;
            // then round spacing to the nearest multiple of 250 (at least 250), 1000 or 5000
            if (stepSize <= 1000)
            {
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
            int lastLine = 100000 - (int)Math.Ceiling((100000 - highValue) / (double)stepSize) * stepSize;

            // now draw lines, from firstLine to lastLine
            int value = firstLine;
            while (value <= lastLine)
            {
                if (value >= lowValue && value <= highValue)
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
                    canvas.Children.Add(p);

                    int valueRange = highValue - lowValue;

                    if ((value - lowValue) >= (valueRange * 0.08))
                    {
                        TextBlock tb = new TextBlock();
                        tb.Text = AppUtilities.FormatPriceText(value);
                        tb.Foreground = lineBrush;
                        Canvas.SetLeft(tb, GetX(lowDate));
                        Canvas.SetTop(tb, GetY(value));

                        canvas.Children.Add(tb);
                    }
                }

                // move along to next horizontal
                value += stepSize;
            }

            // label the first and the last date
            TextBlock lowDateLabel = new TextBlock();
            lowDateLabel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            lowDateLabel.Text = lowDate.ToShortDateString();
            lowDateLabel.Foreground = lineBrush;
            lowDateLabel.UpdateLayout();

            Canvas.SetLeft(lowDateLabel, GetX(lowDate));
            Canvas.SetTop(lowDateLabel, GetY(lowValue));

            canvas.Children.Add(lowDateLabel);

            TextBlock highDateLabel = new TextBlock();
            highDateLabel.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            highDateLabel.Text = highDate.ToShortDateString();
            highDateLabel.Foreground = lineBrush;
            highDateLabel.UpdateLayout();

            double rightMargin = 2.3 * highDateLabel.ActualWidth;
            Canvas.SetLeft(highDateLabel, GetX(highDate) - rightMargin + 2 * drawMargin);
            Canvas.SetTop(highDateLabel, GetY(lowValue));

            canvas.Children.Add(highDateLabel);
        }

        private void DrawStockData(List<DailySum> sums)
        {
            Path p = new Path();
            p.StrokeMiterLimit = 1;
            p.Stroke = stockBrush;
            p.StrokeThickness = 8;

            PathGeometry geom = new PathGeometry();

            // start path at initial point
            PathFigure seg = new PathFigure();

            seg.IsClosed = false;
            seg.StartPoint = new Point(GetX(sums[GetStartIndex()].GetDate()), GetY(sums[GetStartIndex()].GetSum()));

            if (sums.Count == 1)
            {
                LineSegment line = new LineSegment();
                line.Point = new Point(GetX(sums[GetStartIndex()].GetDate()) + width / 2, GetY(sums[GetStartIndex()].GetSum()));
                seg.Segments.Add(line);
            }
            else
            {
                for (int i = GetStartIndex() + 1; i < sums.Count; i++)
                {
                    Point p2 = new Point(GetX(sums[i].GetDate()), GetY(sums[i].GetSum()));

                    LineSegment line = new LineSegment();
                    line.Point = p2;
                    seg.Segments.Add(line);
                }
            }
            
            geom.Figures.Add(seg);
            p.Data = geom;
            canvas.Children.Add(p);
            
        }
    }
}
