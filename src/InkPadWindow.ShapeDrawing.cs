/*
 * Turns a press, drag and release of the left mouse button into a shape stroke on the ink canvas.
 * When DropShape is set, inkCanv_MouseDown records the press point in ptCenter and adds a
 * half-transparent preview shape and a red marker to the inkCanv_shape overlay. It also stops the
 * toolbars from taking hits and sets isDrawing, with ClickCount at 1. OnMouseMove then resizes the
 * preview from ptCenter to the pointer. OnMouseUp empties the overlay, appends an ink Stroke built
 * from ptCenter and the release point to inkCanv_draw, and clears that state. The ShapeStyle text
 * picks one of five shapes in all three steps, and DrawingToolReset drops a shape that was begun
 * but not finished.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows.Xps.Packaging;
using System.Windows.Shapes;
using System.Linq.Expressions;
using System.Windows.Media.Effects;
using System.Windows.Controls.Ribbon;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Printing;
using Point = System.Windows.Point;
using Window = System.Windows.Window;
using System.Windows.Resources;

using System.ServiceModel.Configuration;
using System.Xml.Serialization;






using System.ComponentModel.Design.Serialization;
using System.ServiceModel;
using Image = System.Windows.Controls.Image;
using TextBox = System.Windows.Controls.TextBox;
using Clipboard = System.Windows.Clipboard;
using FontFamily = System.Windows.Media.FontFamily;
using Screen = System.Windows.Forms.Screen;



namespace LightPenIII
{
    public partial class InkPadWindow : Window
    {

        #region Action Function
        /// <summary>
        /// Starts a shape when DropShape is on. Because of the early return on isDrawing, only the
        /// first press of a drag gets past here. A right-button press never starts or alters a
        /// shape. The release in OnMouseUp sets ClickCount back to 0, so the next press again takes
        /// the ClickCount == 0 path.
        /// </summary>
        private void inkCanv_MouseDown(object sender, MouseButtonEventArgs e)
        {



            if (e.RightButton == MouseButtonState.Pressed || isDrawing)
            {
                return;
            }
            CloseAllMenu();





            // A press can reach this point with ClickCount still 1 only when isDrawing has already
            // been cleared. The old preview shapes may then still be on the overlay, and these
            // removals clear them before a new one is added.
            if (ClickCount == 1)
            {

                inkCanv_shape.Visibility = Visibility.Visible;
                inkCanv_shape.Children.Remove(elips);
                inkCanv_shape.Children.Remove(rectangle);
                inkCanv_shape.Children.Remove(triangle01);
                inkCanv_shape.Children.Remove(triangle02);
                inkCanv_shape.Children.Remove(line);
            }


            if (DropShape)
            {

                inkCanv_shape.Visibility = Visibility.Visible;
                // The toolbar and editor bar stop taking hits for the whole drag. OnMouseUp turns
                // them back on only on the path that adds the stroke.
                mainToolbar.IsHitTestVisible = false;
                popEditorBar.IsHitTestVisible = false;
                // At ClickCount 0 this sets the anchor that every later size and ink point is
                // measured from. At ClickCount 1 it only records Secondpt for the second marker.
                if (ClickCount == 0)
                { ptCenter = e.GetPosition(inkCanv_shape); }
                else if(ClickCount == 1)
                {
                    Secondpt = e.GetPosition(inkCanv_shape);
                }

                // The preview outline uses the current ink's RGB with alpha 128 of 255, about half
                // opacity, so it looks different from finished ink.
                Color clr = Color.FromArgb(128, inkCanv_draw.DefaultDrawingAttributes.Color.R, inkCanv_draw.DefaultDrawingAttributes.Color.G, inkCanv_draw.DefaultDrawingAttributes.Color.B);


                // Each case replaces its shape field with a fresh element, and OnMouseMove and
                // OnMouseUp reach the preview only through these fields. If ShapeStyle matches no
                // case, no preview is added. The marker below is still placed and isDrawing is
                // still set, and the release then adds no stroke.
                switch (ShapeStyle.ToString())
                {
                    case "Ellipse":

                        elips = new Ellipse();
                        SolidColorBrush elipsStrokeBrush = new SolidColorBrush();
                        elipsStrokeBrush.Color = clr;
                        elips.Stroke = elipsStrokeBrush;
                        // The preview outline is 4 device-independent pixels wide no matter how
                        // wide the ink pen is.
                        elips.StrokeThickness = 4;
                        // At zero size the preview stays invisible until the first mouse move
                        // gives it a width and height.
                        elips.Width = 0;
                        elips.Height = 0;


                        Canvas.SetLeft(elips, ptCenter.X - 5);// need to minus half equivalent of width & height
                        Canvas.SetTop(elips, ptCenter.Y - 5);


                        inkCanv_shape.Children.Add(elips);
                        break;
                    case "Rectangle":



                        rectangle = new Rectangle();
                        SolidColorBrush rectangleStrokeBrush = new SolidColorBrush();
                        rectangleStrokeBrush.Color = clr;
                        rectangle.Stroke = rectangleStrokeBrush;
                        rectangle.StrokeThickness = 4;
                        rectangle.Width = 0;
                        rectangle.Height = 0;


                        // The rectangle starts with its top-left corner on ptCenter. OnMouseMove
                        // shifts Left or Top when the drag goes left or up.
                        Canvas.SetLeft(rectangle, ptCenter.X);
                        Canvas.SetTop(rectangle, ptCenter.Y);

                        inkCanv_shape.Children.Add(rectangle);

                        break;
                    case "Triangle":

                        triangle01 = new Polygon();

                        SolidColorBrush triangle01StrokeBrush = new SolidColorBrush();
                        triangle01StrokeBrush.Color = clr;
                        triangle01.Stroke = triangle01StrokeBrush;
                        triangle01.StrokeThickness = 4;
                        // Polygon previews start at 1 by 1 with no points. OnMouseMove rebuilds
                        // Points on every move.
                        triangle01.Width = 1;
                        triangle01.Height = 1;


                        Canvas.SetLeft(triangle01, ptCenter.X);
                        Canvas.SetTop(triangle01, ptCenter.Y);

                        inkCanv_shape.Children.Add(triangle01);

                        break;
                    case "Triangle_02":
                        triangle02 = new Polygon();
                        SolidColorBrush triangle02StrokeBrush = new SolidColorBrush();
                        triangle02StrokeBrush.Color = clr;
                        triangle02.Stroke = triangle02StrokeBrush;
                        triangle02.StrokeThickness = 4;
                        triangle02.Width = 1;
                        triangle02.Height = 1;


                        Canvas.SetLeft(triangle02, ptCenter.X);
                        Canvas.SetTop(triangle02, ptCenter.Y);

                        inkCanv_shape.Children.Add(triangle02);

                        break;
                    case "Line":

                        // The line gets no endpoints here, so it draws nothing until OnMouseMove
                        // sets X1, Y1, X2 and Y2. That method also pins Left and Top at 0.
                        line = new Line();
                        SolidColorBrush lineStrokeBrush = new SolidColorBrush();
                        lineStrokeBrush.Color = clr;
                        line.Stroke = lineStrokeBrush;
                        line.StrokeThickness = 4;

                        Canvas.SetLeft(line, ptCenter.X);
                        Canvas.SetTop(line, ptCenter.Y);

                        inkCanv_shape.Children.Add(line);
                        break;


                }

                // The red anchor marker is added only on the first press. The isDrawing flag set
                // in this block is what lets OnMouseMove resize previews and OnMouseUp finish the
                // shape. Example: an anchor at (200,150) puts the 10-wide marker at Left 195, Top
                // 145.
                if (ClickCount == 0)
                {
                    SolidColorBrush  ENormalBrush = new SolidColorBrush();
                    ENormalBrush.Color = Color.FromArgb(125, 255, 45, 45);
                    ShapeCenter = new Ellipse();

                    ShapeCenter.Stroke = ENormalBrush;
                    ShapeCenter.Fill = ENormalBrush;
                    ShapeCenter.StrokeThickness = 4;
                    ShapeCenter.Width = 10;
                    ShapeCenter.Height = 10;

                    Canvas.SetLeft(ShapeCenter, ptCenter.X - 5);// need to minus half equivalent of width & height
                    Canvas.SetTop(ShapeCenter, ptCenter.Y - 5);
                    inkCanv_shape.Children.Add(ShapeCenter);
                    isDrawing = true;
                }



                // SecondptE is rebuilt on every press that reaches here and is placed around
                // Secondpt, which changes only when ClickCount was 1. OnMouseUp and
                // DrawingToolReset remove it by this reference.
                SolidColorBrush secondPointBrush = new SolidColorBrush();
                secondPointBrush.Color = Color.FromArgb(125, 255, 45, 45);
                SecondptE = new Ellipse();

                SecondptE.Stroke = secondPointBrush;
                SecondptE.Fill = secondPointBrush;
                SecondptE.StrokeThickness = 4;
                SecondptE.Width = 10;
                SecondptE.Height = 10;

                Canvas.SetLeft(SecondptE, Secondpt.X - 5);// need to minus half equivalent of width & height
                Canvas.SetTop(SecondptE, Secondpt.Y - 5);



                // ClickCount goes from 0 to 1 here, and OnMouseUp finishes a shape only when it
                // reads 1.
                ClickCount++;
            }


        }
        /// <summary>
        /// After the base handling, any press in the window closes the open menus.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs args)
        {
            base.OnMouseDown(args);
            CloseAllMenu();
        }
      



        /// <summary>
        /// Handles pointer moves over the whole window, not just the overlay canvas, so a drag
        /// keeps resizing the preview wherever the pointer goes inside the window.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs args)
        {
            base.OnMouseMove(args);

            // The pointer is read against inkCanv_draw, while ptCenter was read against
            // inkCanv_shape. The arithmetic below mixes them directly, so the two canvases must
            // share one origin for the preview to follow the pointer.
            Point pMove = args.GetPosition(inkCanv_draw);

            // Only X is clamped, to one less than the screen width; Y passes through. On an
            // extended window that is the first non-primary screen, the one the window is on. For
            // example, 1920 wide gives at most X = 1919.
            if (ExtWindowflag)
            {
                // The loop stops at the first non-primary screen in AllScreens order, so with
                // several secondary screens only that screen's width limits X. If no secondary
                // screen exists, X is not clamped at all.
                foreach (var scrn in System.Windows.Forms.Screen.AllScreens)
                {
                    if (!scrn.Primary)
                    {
                        if (pMove.X >= scrn.Bounds.Width - 1)
                        {
                            pMove.X = scrn.Bounds.Width - 1;
                        }
                        break;
                    }
                }
            }
            else
            {
                // Without an extended window, X gets the same clamp against the primary screen
                // width from SystemParameters.
                if (pMove.X >= SystemParameters.PrimaryScreenWidth - 1)
                { pMove.X = SystemParameters.PrimaryScreenWidth - 1; }
            }



            // Moves change nothing until a press has set isDrawing.
            if (isDrawing == true)
            {
                switch (ShapeStyle.ToString())
                {
                    case "Ellipse":
                        // The drag from ptCenter to the pointer is the diagonal of the ellipse's
                        // bounding box, and each branch picks the corner the box grows from. The
                        // radii are kept in fields because OnMouseUp reuses them. Example:
                        // ptCenter (100,100) and pointer (60,140) give radii 20 and 20, the
                        // left-bottom branch, Left 60, Top 100, and a 40 by 40 box. A tie on
                        // either axis fails every strict test and takes the right-bottom branch.
                        dRadiusX = Math.Abs(ptCenter.X - pMove.X) / 2;
                        dRadiusY = Math.Abs(ptCenter.Y - pMove.Y) / 2;

                        if (ptCenter.X > pMove.X && ptCenter.Y > pMove.Y)
                        {//left & topLeft
                            Canvas.SetLeft(elips, ptCenter.X - 2 * dRadiusX);
                            Canvas.SetTop(elips, ptCenter.Y - 2 * dRadiusY);
                        }

                        else if (ptCenter.X < pMove.X && ptCenter.Y > pMove.Y)
                        {//right Top
                            Canvas.SetLeft(elips, ptCenter.X);
                            Canvas.SetTop(elips, ptCenter.Y - 2 * dRadiusY);
                        }
                        else if (ptCenter.X > pMove.X && ptCenter.Y < pMove.Y)
                        { //left bottom
                            Canvas.SetLeft(elips, ptCenter.X - 2 * dRadiusX);
                            Canvas.SetTop(elips, ptCenter.Y);
                        }
                        else
                        {//right bottom
                            Canvas.SetLeft(elips, ptCenter.X);
                            Canvas.SetTop(elips, ptCenter.Y);
                        }



                        elips.Width = 2 * dRadiusX;
                        elips.Height = 2 * dRadiusY;




                        break;
                    case "Rectangle":


                        // Left and Top take the smaller coordinate of the anchor and the pointer,
                        // so the size stays positive in any drag direction. Example: ptCenter
                        // (100,100) and pointer (70,130) give Left 70, Top 100, and a 30 by 30
                        // rectangle.
                        double movewidth = Math.Abs(ptCenter.X - pMove.X);
                        double moveheight = Math.Abs(ptCenter.Y - pMove.Y);

                        if (ptCenter.X <= pMove.X)
                        {
                            Canvas.SetLeft(rectangle, ptCenter.X);
                        }
                        else
                        {
                            Canvas.SetLeft(rectangle, ptCenter.X - movewidth);

                        }


                        if (ptCenter.Y <= pMove.Y)
                        {
                            Canvas.SetTop(rectangle, ptCenter.Y);
                        }
                        else
                        {
                            Canvas.SetTop(rectangle, ptCenter.Y - moveheight);
                        }


                        rectangle.Width = movewidth;
                        rectangle.Height = moveheight;


                        break;
                    case "Triangle":

                        // Signed offsets from the anchor to the pointer. Points are relative to
                        // the polygon's Left and Top, which each branch sets. In canvas terms all
                        // three branches draw the same right triangle: anchor, pointer, and the
                        // corner at (anchor X, pointer Y). That matches the ink OnMouseUp draws.
                        double trianglewidth01 = pMove.X - ptCenter.X;
                        double triangleheight01 = pMove.Y - ptCenter.Y;
                        triangle01.Points.Clear();
                        // A down-right or up-left drag keeps the signed offsets with Left and Top
                        // on ptCenter. Example: an up-left drag of (-40,-30) gives the points
                        // (0,0), (-40,-30) and (0,-30).
                        if ((ptCenter.X <= pMove.X && ptCenter.Y <= pMove.Y) || (ptCenter.X >= pMove.X && ptCenter.Y >= pMove.Y))
                        {

                            triangle01.Points.Add(new Point(0, 0));
                            triangle01.Points.Add(new Point(trianglewidth01, triangleheight01));

                            triangle01.Points.Add(new Point(0, triangleheight01));

                            Canvas.SetLeft(triangle01, ptCenter.X);
                            Canvas.SetTop(triangle01, ptCenter.Y);


                        }
                        else if ((ptCenter.X >= pMove.X && ptCenter.Y <= pMove.Y))
                        {

                            triangle01.Points.Add(new Point(System.Math.Abs(trianglewidth01), 0));
                            triangle01.Points.Add(new Point(System.Math.Abs(trianglewidth01), System.Math.Abs(triangleheight01)));

                            triangle01.Points.Add(new Point(0, System.Math.Abs(triangleheight01)));
                            Canvas.SetLeft(triangle01, ptCenter.X - System.Math.Abs(trianglewidth01));
                            Canvas.SetTop(triangle01, ptCenter.Y);


                        }
                        else if ((ptCenter.X <= pMove.X && ptCenter.Y >= pMove.Y))
                        {
                            triangle01.Points.Add(new Point(0, 0));
                            triangle01.Points.Add(new Point(0, System.Math.Abs(triangleheight01)));

                            triangle01.Points.Add(new Point(System.Math.Abs(trianglewidth01), 0));

                            Canvas.SetLeft(triangle01, ptCenter.X);
                            Canvas.SetTop(triangle01, ptCenter.Y - System.Math.Abs(triangleheight01));

                        }


                        // Width and Height are the drag's unsigned extent.
                        triangle01.Width = System.Math.Abs(trianglewidth01);
                        triangle01.Height = System.Math.Abs(triangleheight01);


                        break;
                    case "Triangle_02":

                        // The isosceles triangle has its apex on the anchor's row at the
                        // horizontal midpoint and its base along the pointer's row, in all three
                        // branches. Example: ptCenter (100,100) and pointer (200,180) give an apex
                        // at (150,100) and a base from (100,180) to (200,180).
                        double trianglewidth02 = pMove.X - ptCenter.X;
                        double triangleheight02 = pMove.Y - ptCenter.Y;
                        triangle02.Points.Clear();
                        if ((ptCenter.X <= pMove.X && ptCenter.Y <= pMove.Y) || (ptCenter.X >= pMove.X && ptCenter.Y >= pMove.Y))
                        {

                            triangle02.Points.Add(new Point(trianglewidth02 / 2, 0));
                            triangle02.Points.Add(new Point(trianglewidth02, triangleheight02));

                            triangle02.Points.Add(new Point(0, triangleheight02));

                            Canvas.SetLeft(triangle02, ptCenter.X);
                            Canvas.SetTop(triangle02, ptCenter.Y);


                        }
                        else if ((ptCenter.X >= pMove.X && ptCenter.Y <= pMove.Y))
                        {


                            // This is a down-left drag. Left moves back by the full width, so the
                            // apex sits halfway between the pointer X and the anchor X.
                            triangle02.Points.Add(new Point(System.Math.Abs(trianglewidth02 / 2), 0));
                            triangle02.Points.Add(new Point(System.Math.Abs(trianglewidth02), System.Math.Abs(triangleheight02)));

                            triangle02.Points.Add(new Point(0, System.Math.Abs(triangleheight02)));
                            Canvas.SetLeft(triangle02, ptCenter.X - System.Math.Abs(trianglewidth02));
                            Canvas.SetTop(triangle02, ptCenter.Y);

                        }
                        else if ((ptCenter.X <= pMove.X && ptCenter.Y >= pMove.Y))
                        {
                            // This is an up-right drag. The base is the top edge at the pointer's
                            // row, and the apex is at the bottom on the anchor's row.
                            triangle02.Points.Add(new Point(0, 0));
                            triangle02.Points.Add(new Point(System.Math.Abs(trianglewidth02 / 2), System.Math.Abs(triangleheight02)));

                            triangle02.Points.Add(new Point(System.Math.Abs(trianglewidth02), 0));

                            Canvas.SetLeft(triangle02, ptCenter.X);
                            Canvas.SetTop(triangle02, ptCenter.Y - System.Math.Abs(triangleheight02));

                        }


                        triangle02.Width = System.Math.Abs(trianglewidth02);
                        triangle02.Height = System.Math.Abs(triangleheight02);


                        break;
                    case "Line":
                        // The line's endpoints are the anchor and the pointer themselves, which is
                        // why the element stays pinned at Left and Top 0 instead of being offset.
                        line.X1 = ptCenter.X;
                        line.X2 = pMove.X;
                        line.Y1 = ptCenter.Y;
                        line.Y2 = pMove.Y;
                        Canvas.SetLeft(line, 0);
                        Canvas.SetTop(line, 0);
                        break;

                }

            }
           

        }
        /// <summary>
        /// Finishes the shape only on a left release while isDrawing is set and ClickCount is 1.
        /// The overlay is emptied and hidden, and one Stroke tracing the outline is appended to
        /// inkCanv_draw.Strokes. Any other release only closes menus. Unlike the move position, pUp
        /// is not clamped to the screen width.
        /// </summary>
        protected override void OnMouseUp(MouseButtonEventArgs args)
        {
            CloseAllMenu();
            base.OnMouseUp(args);
            Point pUp = args.GetPosition(inkCanv_draw);
            if (isDrawing == true && args.ChangedButton == MouseButton.Left && ClickCount == 1)
            {  // need to remove the EMask after drawing

                inkCanv_shape.Children.Remove(ShapeCenter);
                inkCanv_shape.Children.Remove(SecondptE);


                inkCanv_shape.Children.Remove(elips);
                inkCanv_shape.Children.Remove(rectangle);
                inkCanv_shape.Children.Remove(triangle01);
                inkCanv_shape.Children.Remove(triangle02);
                inkCanv_shape.Children.Remove(line);

                inkCanv_shape.Visibility = Visibility.Hidden;


                // ClickCount goes back to 0 before the stroke is built, so the next press records
                // a new anchor.
                ClickCount = 0;

                // StylusPoint is a struct, so each Add stores a copy and reusing sPoint for the
                // next point does not change earlier ones.
                StylusPoint sPoint = new StylusPoint();
                StylusPointCollection drawPoints = new StylusPointCollection();
                switch (ShapeStyle.ToString())
                {
                    case "Ellipse":



                        {

                            // The ink ellipse uses dRadiusX and dRadiusY as the last move left
                            // them, not pUp's distance from the anchor. pUp only decides on which
                            // side of ptCenter the center lies. Example: ptCenter (100,100), radii
                            // 20 and 20, and a release at (60,140) put the center at (80,120).
                            double rx = dRadiusX, ry = dRadiusY;
                            double center_x = ptCenter.X, center_y = ptCenter.Y;



                            if (ptCenter.X > pUp.X && ptCenter.Y > pUp.Y)
                            {
                                rx = dRadiusX;
                                ry = dRadiusY;
                                center_x = ptCenter.X - rx;
                                center_y = ptCenter.Y - ry;

                            }

                            else if (ptCenter.X < pUp.X && ptCenter.Y > pUp.Y)
                            {//right Top
                                rx = dRadiusX;
                                ry = dRadiusY;
                                center_x = ptCenter.X + rx;
                                center_y = ptCenter.Y - ry;
                            }
                            else if (ptCenter.X > pUp.X && ptCenter.Y < pUp.Y)
                            { //left bottom
                                rx = dRadiusX;
                                ry = dRadiusY;
                                center_x = ptCenter.X - rx;
                                center_y = ptCenter.Y + ry;
                            }
                            else
                            {//right bottom 
                                rx = dRadiusX;
                                ry = dRadiusY;
                                center_x = ptCenter.X + rx;
                                center_y = ptCenter.Y + ry;
                            }



                            // maxSegments is 359 and the loop includes it, giving 360 points with
                            // theta running from 0 up to exactly 2π. The last point falls on the
                            // first, so the outline closes. Subtracting the sine only sets the
                            // direction the points are traced in.
                            for (int maxSegments = 359, segment = 0; segment <= maxSegments; segment++)
                            {
                                double theta = 2 * System.Math.PI * segment / maxSegments;

                                sPoint.X = center_x + System.Math.Cos(theta) * rx;
                                sPoint.Y = center_y - System.Math.Sin(theta) * ry;

                                drawPoints.Add(sPoint);
                            }



                            // Only the ellipse builds its own DrawingAttributes, with four times
                            // the default pen height and width. It copies the color and
                            // highlighter mode from the canvas defaults.
                            DrawingAttributes ellipseDA = new DrawingAttributes();
                            ellipseDA.Height = inkCanv_draw.DefaultDrawingAttributes.Height * 4;
                            ellipseDA.Width=inkCanv_draw.DefaultDrawingAttributes.Width * 4;
                            ellipseDA.Color=inkCanv_draw.DefaultDrawingAttributes.Color;
                            ellipseDA.IsHighlighter = inkCanv_draw.DefaultDrawingAttributes.IsHighlighter;
                            Stroke ellipseStroke = new Stroke(drawPoints, ellipseDA);

                            inkCanv_draw.Strokes.Add(ellipseStroke);



                        }











                        break;
                    case "Rectangle":
                        {

                            // Five points walk the four corners starting and ending at the anchor,
                            // so the stroke closes. ptCenter and pUp are opposite corners in any
                            // drag direction.
                            drawPoints.Add(new StylusPoint(ptCenter.X, ptCenter.Y));

                            drawPoints.Add(new StylusPoint(ptCenter.X, pUp.Y));


                            drawPoints.Add(new StylusPoint(pUp.X, pUp.Y));

                            drawPoints.Add(new StylusPoint(pUp.X, ptCenter.Y));

                            drawPoints.Add(new StylusPoint(ptCenter.X, ptCenter.Y));



                            // This constructor gives the stroke its own DrawingAttributes. The
                            // next lines copy the color, pen size and highlighter mode from the
                            // canvas defaults onto them.
                            Stroke polyStroke = new Stroke(drawPoints);

                            polyStroke.DrawingAttributes.Color = inkCanv_draw.DefaultDrawingAttributes.Color;

                            polyStroke.DrawingAttributes.Height = inkCanv_draw.DefaultDrawingAttributes.Height;
                            polyStroke.DrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Width;
                            polyStroke.DrawingAttributes.IsHighlighter = inkCanv_draw.DefaultDrawingAttributes.IsHighlighter;

                            inkCanv_draw.Strokes.Add(polyStroke);





                            break;
                        }

                    case "Triangle":
                        {
                            // The right triangle's vertices are the anchor, the release point and
                            // (anchor X, release Y). The fourth point repeats the anchor to close
                            // the outline.
                            drawPoints.Add(new StylusPoint(ptCenter.X, ptCenter.Y));

                            drawPoints.Add(new StylusPoint(pUp.X, pUp.Y));


                            drawPoints.Add(new StylusPoint(ptCenter.X, pUp.Y));





                            drawPoints.Add(new StylusPoint(ptCenter.X, ptCenter.Y));



                            Stroke polyStroke = new Stroke(drawPoints);

                            polyStroke.DrawingAttributes.Color = inkCanv_draw.DefaultDrawingAttributes.Color;

                            polyStroke.DrawingAttributes.Height = inkCanv_draw.DefaultDrawingAttributes.Height;
                            polyStroke.DrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Width;
                            polyStroke.DrawingAttributes.IsHighlighter = inkCanv_draw.DefaultDrawingAttributes.IsHighlighter;

                            inkCanv_draw.Strokes.Add(polyStroke);

                            break;
                        }
                    case "Triangle_02":
                        {
                            // The apex sits on the anchor's row, halfway between the anchor X and
                            // the release X. Example: anchor (100,100) and release (200,180) give
                            // an apex at (150,100). The last point repeats the apex to close the
                            // stroke.
                            drawPoints.Add(new StylusPoint(ptCenter.X + (pUp.X - ptCenter.X) / 2, ptCenter.Y));


                            drawPoints.Add(new StylusPoint(pUp.X, pUp.Y));


                            drawPoints.Add(new StylusPoint(ptCenter.X, pUp.Y));





                            drawPoints.Add(new StylusPoint(ptCenter.X + (pUp.X - ptCenter.X) / 2, ptCenter.Y));



                            Stroke polyStroke = new Stroke(drawPoints);

                            polyStroke.DrawingAttributes.Color = inkCanv_draw.DefaultDrawingAttributes.Color;

                            polyStroke.DrawingAttributes.Height = inkCanv_draw.DefaultDrawingAttributes.Height;
                            polyStroke.DrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Width;
                            polyStroke.DrawingAttributes.IsHighlighter = inkCanv_draw.DefaultDrawingAttributes.IsHighlighter;

                            inkCanv_draw.Strokes.Add(polyStroke);

                            break;
                        }
                    case "Line":
                        {

                            // A straight line is a two-point stroke from the anchor to the release
                            // point.
                            drawPoints.Add(new StylusPoint(ptCenter.X, ptCenter.Y));


                            drawPoints.Add(new StylusPoint(pUp.X, pUp.Y));





                            Stroke lineStroke = new Stroke(drawPoints);

                            lineStroke.DrawingAttributes.Color = inkCanv_draw.DefaultDrawingAttributes.Color;

                            lineStroke.DrawingAttributes.Height = inkCanv_draw.DefaultDrawingAttributes.Height;
                            lineStroke.DrawingAttributes.Width = inkCanv_draw.DefaultDrawingAttributes.Width;
                            lineStroke.DrawingAttributes.IsHighlighter = inkCanv_draw.DefaultDrawingAttributes.IsHighlighter;

                            inkCanv_draw.Strokes.Add(lineStroke);

                            break;
                        }
                }




              
                // Clearing isDrawing stops OnMouseMove from resizing, and both bars take hits
                // again. Any mouse capture the window holds is then released.
                isDrawing = false;
                mainToolbar.IsHitTestVisible = true;
                popEditorBar.IsHitTestVisible = true;
                this.ReleaseMouseCapture();


            }
        }


        /// <summary>
        /// On a release over the canvas, this removes the rotation adorner when an adorner layer is
        /// set, closes menus and counts one editing operation.
        /// </summary>
        private void inkCanv_MouseUp(object sender, MouseButtonEventArgs e)
        {

            if (adornerLayer != null)
                adornerLayer.Remove(adorner);  // Remove rotation adorner from its adorner layer

            CloseAllMenu();

            _editingOperationCount++;           // Increment editing operation count



        }

        #region reset shape mask

        /// <summary>
        /// Abandons a shape that was begun but not finished. While ClickCount is 0, which is also
        /// the state after a completed release, it does nothing. In that case ShapeStyle,
        /// DropShape, the editing mode and the button are left unchanged.
        /// </summary>
        private void DrawingToolReset()
        {
            if (ClickCount!=0)
            {

                ClickCount = 0;
                inkCanv_shape.Children.Remove(elips);
                inkCanv_shape.Children.Remove(rectangle);
                inkCanv_shape.Children.Remove(triangle01);
                inkCanv_shape.Children.Remove(triangle02);
                inkCanv_shape.Children.Remove(line);
                inkCanv_shape.Children.Remove(ShapeCenter);
                inkCanv_shape.Children.Remove(SecondptE);






                // ShapeStyle becomes null, so DropShape and isDrawing are cleared with it. The
                // mouse handlers call ShapeStyle.ToString() only behind those two flags.
                ShapeStyle = null;

                isDrawing = false;
                DropShape = false;

                // The canvas editing mode is restored from InkCanvasStatus.EditingMode, and the
                // drawing-tool button is shown unchecked.
                inkCanv_draw.EditingMode = InkCanvasStatus.EditingMode;
                btn_DrawingTool.IsChecked = false;

            }
        }

        #endregion

        #endregion



    }
}
