namespace TELVEVIO.CCW.CommandAction
{
    /// <summary>
    /// Base for edits whose redo is the same as doing them again.
    /// </summary>
    public abstract class GeneralCommandActionBase : ICommandAction
    {
        /// <summary>
        /// do the command.
        /// </summary>
        /// <returns>true if valid..something done.</returns>
        public abstract bool Do();


        /// <summary>
        /// Undo command
        /// </summary>
        public abstract void Undo();

        /// <summary>
        /// redo the command
        /// </summary>
        public void Redo()
        {
            // Redo repeats Do and ignores its result, so Do must be repeatable after Undo.
            Do();
        }
    }
}
