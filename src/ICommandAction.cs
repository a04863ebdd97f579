namespace TELVEVIO.CCW.CommandAction
{
    /// <summary>
    /// Do reports success, which decides whether the manager keeps the action for undo.
    /// </summary>
    public interface ICommandAction
    {
        /// <summary>
        /// Did the Operation
        /// </summary>
        /// <returns></returns>
        bool Do();

        /// <summary>
        /// Undo Operation
        /// </summary>
        void Undo();

        /// <summary>
        /// Redoing...
        /// </summary>
        void Redo();
    }
}
