using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Ink;

namespace LightPenIII
{
    /// <summary>
    /// Undo and redo for the strokes of one canvas. Each change to the strokes is recorded as
    /// the strokes it added and removed; Undo takes back the newest record and Redo puts back the
    /// newest undone one. The changes that Undo and Redo make are not recorded.
    /// </summary>
    public class CommandStack
    {
        private class Change
        {
            public StrokeCollection Added;
            public StrokeCollection Removed;
            public InkCanvasEditingMode EditingMode;
            public int EditingOperation;
        }

        private readonly StrokeCollection _strokes;
        private readonly Stack<Change> _undoStack = new Stack<Change>();
        private readonly Stack<Change> _redoStack = new Stack<Change>();
        private bool _replaying;

        public CommandStack(StrokeCollection strokes)
        {
            _strokes = strokes;
        }

        /// <summary>
        /// Records one change to the strokes, made in the given editing mode during the given
        /// editing operation (the window counts them on each mouse up). A change made with the
        /// point eraser in the same operation as the record before it joins that record, so one
        /// sweep of the eraser undoes in one step. A new record clears what can be redone.
        /// </summary>
        public void Record(StrokeCollection added, StrokeCollection removed, InkCanvasEditingMode editingMode, int editingOperation)
        {
            if (_replaying)
            {
                return;
            }
            _redoStack.Clear();
            if (editingMode == InkCanvasEditingMode.EraseByPoint && _undoStack.Count > 0
                && _undoStack.Peek().EditingMode == editingMode && _undoStack.Peek().EditingOperation == editingOperation)
            {
                Change last = _undoStack.Peek();
                foreach (Stroke stroke in removed)
                {
                    // A piece that this sweep cut off and now erases again was never there
                    // before the sweep.
                    if (last.Added.Contains(stroke))
                    {
                        last.Added.Remove(stroke);
                    }
                    else
                    {
                        last.Removed.Add(stroke);
                    }
                }
                last.Added.Add(added);
                return;
            }
            _undoStack.Push(new Change
            {
                Added = new StrokeCollection(added),
                Removed = new StrokeCollection(removed),
                EditingMode = editingMode,
                EditingOperation = editingOperation
            });
        }

        public void Undo()
        {
            if (_undoStack.Count == 0)
            {
                return;
            }
            Change change = _undoStack.Pop();
            Replay(change.Removed, change.Added);
            _redoStack.Push(change);
        }

        public void Redo()
        {
            if (_redoStack.Count == 0)
            {
                return;
            }
            Change change = _redoStack.Pop();
            Replay(change.Added, change.Removed);
            _undoStack.Push(change);
        }

        private void Replay(StrokeCollection toAdd, StrokeCollection toRemove)
        {
            _replaying = true;
            try
            {
                _strokes.Remove(toRemove);
                _strokes.Add(toAdd);
            }
            finally
            {
                _replaying = false;
            }
        }
    }
}
