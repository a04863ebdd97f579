/*
 * Tests check the manager's behavior from the outside through two caller actions. LogAction
 * records each call as a letter, so a test can see which of Do, Undo and Redo ran and in what
 * order. CountAction checks the base class's redo path through a counter. Each test builds its own
 * manager, drives a sequence of Do, Undo, Redo and ClearCommands calls, and then asserts on the
 * returned actions, the logs and the IsUndosEmpty and IsRedosEmpty flags.
 */
using Xunit;

namespace TELVEVIO.CCW.CommandAction.Tests
{
    /// <summary>
    /// A caller's action that records each call: D for Do, U for Undo, R for Redo.
    /// </summary>
    public class LogAction : ICommandAction
    {
        /// <summary>
        /// This is the value Do reports; false lets a test hand the manager an action that runs but
        /// reports failure.
        /// </summary>
        private readonly bool result;
        /// <summary>
        /// Log gains one letter per call, so "DUR" means Do, then Undo, then Redo.
        /// </summary>
        public string Log = "";

        public LogAction(bool result = true) { this.result = result; }

        public bool Do() { Log += "D"; return result; }
        public void Undo() { Log += "U"; }
        public void Redo() { Log += "R"; }
    }

    /// <summary>
    /// A caller's action on the base whose Redo is Do again.
    /// </summary>
    public class CountAction : GeneralCommandActionBase
    {
        public int Value;

        public override bool Do() { Value++; return true; }
        public override void Undo() { Value--; }
    }

    public class CommandActionManagerTests
    {
        [Fact]
        public void DoKeepsActionAndClearsRedos()
        {
            CommandActionManager manager = new CommandActionManager(3);
            manager.Do(new LogAction());
            // This Undo leaves one action in redos, so the Do that follows must empty them for
            // IsRedosEmpty to hold.
            manager.Undo();
            manager.Do(new LogAction());
            Assert.True(manager.IsRedosEmpty);
            Assert.False(manager.IsUndosEmpty);
        }

        [Fact]
        public void DoSkipsFailedAndNullActions()
        {
            CommandActionManager manager = new CommandActionManager(3);
            manager.Do(new LogAction());
            manager.Undo();
            LogAction failing = new LogAction(false);
            manager.Do(failing);
            manager.Do(null);
            // "D" shows the failing action's Do ran once. The empty undos show that neither it nor
            // null was kept, and the non-empty redos show that skipping them left the redos alone.
            Assert.Equal("D", failing.Log);
            Assert.True(manager.IsUndosEmpty);
            Assert.False(manager.IsRedosEmpty);
        }

        [Fact]
        public void SizeKeepsNewestInOrder()
        {
            CommandActionManager manager = new CommandActionManager(3);
            LogAction[] actions = { new LogAction(), new LogAction(), new LogAction(), new LogAction() };
            foreach (LogAction action in actions)
                manager.Do(action);
            // Four actions go into a size of 3, so actions[0] is dropped and undo returns the
            // newest first, then null once the three kept are used up.
            Assert.Same(actions[3], manager.Undo());
            Assert.Same(actions[2], manager.Undo());
            Assert.Same(actions[1], manager.Undo());
            Assert.Null(manager.Undo());
        }

        [Fact]
        public void SizeZeroRunsButKeepsNothing()
        {
            // With size zero, Do still runs the action, but nothing is kept for undo.
            CommandActionManager manager = new CommandActionManager(0);
            LogAction action = new LogAction();
            manager.Do(action);
            Assert.Equal("D", action.Log);
            Assert.True(manager.IsUndosEmpty);
            Assert.Null(manager.Undo());
        }

        [Fact]
        public void UndoMovesNewestToRedos()
        {
            CommandActionManager manager = new CommandActionManager(3);
            LogAction older = new LogAction();
            LogAction newer = new LogAction();
            manager.Do(older);
            manager.Do(newer);
            Assert.Same(newer, manager.Undo());
            Assert.Equal("DU", newer.Log);
            Assert.Equal("D", older.Log);
            Assert.False(manager.IsRedosEmpty);
        }

        [Fact]
        public void RedoMovesLastUndoneBack()
        {
            CommandActionManager manager = new CommandActionManager(3);
            // Redo returns null while nothing has been undone.
            Assert.Null(manager.Redo());
            LogAction action = new LogAction();
            manager.Do(action);
            manager.Undo();
            Assert.Same(action, manager.Redo());
            Assert.Equal("DUR", action.Log);
            Assert.True(manager.IsRedosEmpty);
            // After Redo the action is back in undos, so it can be undone again.
            Assert.Same(action, manager.Undo());
        }

        [Fact]
        public void ClearEmptiesBothHistories()
        {
            CommandActionManager manager = new CommandActionManager(3);
            manager.Do(new LogAction());
            manager.Do(new LogAction());
            manager.Undo();
            manager.ClearCommands();
            Assert.True(manager.IsUndosEmpty);
            Assert.True(manager.IsRedosEmpty);
        }

        [Fact]
        public void GeneralActionRedoesByDoingAgain()
        {
            CommandActionManager manager = new CommandActionManager(3);
            CountAction action = new CountAction();
            manager.Do(action);
            manager.Undo();
            // A Value of 0 after Undo and 1 after Redo shows that the base Redo ran Do a second
            // time.
            Assert.Equal(0, action.Value);
            Assert.Same(action, manager.Redo());
            Assert.Equal(1, action.Value);
        }
    }
}
