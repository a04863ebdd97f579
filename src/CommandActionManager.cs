using System.Collections.Generic;
using System.Linq;

namespace TELVEVIO.CCW.CommandAction
{
    /// <summary>
    /// Manages the Actions/Commands that are done
    /// </summary>
    public class CommandActionManager : ICommandActionManager
    {
        /// <summary>
        /// Not readonly because trimming to Size replaces the whole stack.
        /// </summary>
        private Stack<ICommandAction> undoActions;
        private readonly Stack<ICommandAction> redoActions;
        public int Size { get; private set; }

        public bool IsUndosEmpty { get { return undoActions.Count <= 0; } }

        /// <summary>
        /// Determines whether we have no redos or not
        /// </summary>
        public bool IsRedosEmpty { get { return redoActions.Count <= 0; } }

        public CommandActionManager(int size)
        {
            undoActions = new Stack<ICommandAction>();
            redoActions = new Stack<ICommandAction>();
            Size = size;
        }

        /// <summary>
        /// Command Do
        /// </summary>
        /// <param name="action"></param>
        public void Do(ICommandAction action)
        {
            if (action == null)
                return;
            // A failed action is not recorded and leaves the redo history untouched.
            if (!action.Do())
                return;
            //we are running a new command so we cant have any redos
            redoActions.Clear();
            // With Size zero or below, the action still runs and clears the redo history, but
            // nothing is kept to undo.
            if (Size > 0)
            {
                if (this.undoActions.Count >= Size)
                {
                    ICommandAction[] arrayOfCommands = this.undoActions.ToArray();
                    // ToArray lists the newest first, so dropping the last element discards the
                    // oldest entry; Reverse is needed because the Stack constructor pushes in
                    // order, making the last item the top. With Size 3 and [c,b,a], the new stack
                    // holds c on top over b.
                    undoActions = new Stack<ICommandAction>(arrayOfCommands.Take(arrayOfCommands.Length - 1).Reverse());
                }
                undoActions.Push(action);
            }
        }

        /// <summary>
        /// Try doing Undo
        /// </summary>
        /// <returns></returns>
        public ICommandAction Undo()
        {
            if (this.IsUndosEmpty)
                return null;
            ICommandAction oper = this.undoActions.Pop();
            // The action moves to the redo stack even if its Undo has no effect, so Undo and Redo
            // alternate on the same instance.
            oper.Undo();
            this.redoActions.Push(oper);
            return oper;
        }

        /// <summary>
        /// Try doing Redo
        /// </summary>
        /// <returns></returns>
        public ICommandAction Redo()
        {
            if (this.IsRedosEmpty)
            {
                return null;
            }
            ICommandAction oper = this.redoActions.Pop();
            // Redo does not check the capacity, so it can only restore entries that Undo removed
            // earlier.
            oper.Redo();
            this.undoActions.Push(oper);
            return oper;
        }

        /// <summary>
        /// Clears all commands
        /// </summary>
        public void ClearCommands()
        {
            undoActions.Clear();
            redoActions.Clear();
        }
    }
}
