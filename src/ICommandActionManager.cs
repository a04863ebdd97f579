namespace TELVEVIO.CCW.CommandAction
{
    /// <summary>
    /// Performs the stack holding for Undos and Redos
    ///
    /// </summary>
    public interface ICommandActionManager
    {
        /// <summary>
        /// Both flags are true after ClearCommands.
        /// </summary>
        bool IsRedosEmpty { get; }
        /// <summary>
        /// Undo returns null when this is true.
        /// </summary>
        bool IsUndosEmpty { get; }
        /// <summary>
        /// If size=0, no memory  will be taken
        /// </summary>
        int Size { get; }

        /// <summary>
        /// Do the command
        /// </summary>
        /// <param name="action"></param>
        void Do(ICommandAction action);

        /// <summary>
        /// Redo the previous command (if it exists!)
        /// </summary>
        ICommandAction Redo();

        /// <summary>
        /// Undo the last command (if it exists)
        /// </summary>
        ICommandAction Undo();

        /// <summary>
        /// Clear the command stack (being history)
        /// </summary>
        void ClearCommands();
    }
}
