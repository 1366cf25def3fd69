using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace LightPenIII
{
    /// <summary>
    /// The adorner that btn_Rotation_Click lays over the canvas: a frame round the bounds of the
    /// chosen strokes with a handle above it. Dragging the handle turns the strokes on the canvas
    /// about the centre of their bounds, and the frame turns with them.
    /// </summary>
    public class Rotation : Adorner
    {
        private const double HandleSize = 16;
        private const double HandleDistance = 30;

        private readonly StrokeCollection _strokes;
        private readonly Rect _bounds;
        private readonly Point _center;
        private readonly Thumb _handle = new Thumb();
        private readonly VisualCollection _visuals;
        private readonly Pen _framePen = new Pen(Brushes.DodgerBlue, 1.5);
        private double _angle;

        public Rotation(UIElement adornedElement, StrokeCollection strokes) : base(adornedElement)
        {
            _strokes = strokes;
            _bounds = strokes.GetBounds();
            _center = new Point(_bounds.X + _bounds.Width / 2, _bounds.Y + _bounds.Height / 2);
            _handle.Width = _handle.Height = HandleSize;
            _handle.Cursor = Cursors.Hand;
            _handle.DragDelta += Handle_DragDelta;
            _visuals = new VisualCollection(this);
            _visuals.Add(_handle);
        }

        /// <summary>
        /// Turns the strokes by the angle that the pointer has moved round the centre since the
        /// last drag step; at angle 0 the handle stands straight above the centre.
        /// </summary>
        private void Handle_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Vector pointer = Mouse.GetPosition(AdornedElement) - _center;
            if (pointer.Length == 0)
            {
                return;
            }
            double angle = Vector.AngleBetween(new Vector(0, -1), pointer);
            Matrix turn = new Matrix();
            turn.RotateAt(angle - _angle, _center.X, _center.Y);
            _strokes.Transform(turn, false);
            _angle = angle;
            InvalidateArrange();
            InvalidateVisual();
        }

        private Point HandleCenter
        {
            get
            {
                Matrix turn = new Matrix();
                turn.RotateAt(_angle, _center.X, _center.Y);
                return turn.Transform(new Point(_center.X, _bounds.Top - HandleDistance));
            }
        }

        protected override int VisualChildrenCount
        {
            get { return _visuals.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _visuals[index];
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            Point handle = HandleCenter;
            _handle.Arrange(new Rect(handle.X - HandleSize / 2, handle.Y - HandleSize / 2, HandleSize, HandleSize));
            return finalSize;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.PushTransform(new RotateTransform(_angle, _center.X, _center.Y));
            drawingContext.DrawRectangle(null, _framePen, _bounds);
            drawingContext.DrawLine(_framePen, new Point(_center.X, _bounds.Top), new Point(_center.X, _bounds.Top - HandleDistance));
            drawingContext.Pop();
        }
    }
}
