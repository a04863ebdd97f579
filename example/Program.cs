using System;
using System.Collections.Generic;
using TELVEVIO.CCW.CommandAction;

namespace TELVEVIO.CCW.CommandAction.Example
{
    /// <summary>
    /// Adds one word to the document; its Redo is Do again.
    /// </summary>
    public class AddWordAction : GeneralCommandActionBase
    {
        private readonly List<string> document;
        private readonly string word;

        public AddWordAction(List<string> document, string word)
        {
            this.document = document;
            this.word = word;
        }

        /// <summary>
        /// Adds the word; an empty word does nothing, so the manager keeps nothing for it.
        /// </summary>
        public override bool Do()
        {
            if (string.IsNullOrEmpty(word))
                return false;
            document.Add(word);
            return true;
        }

        /// <summary>
        /// Removes the word that Do added last.
        /// </summary>
        public override void Undo()
        {
            document.RemoveAt(document.LastIndexOf(word));
        }
    }

    /// <summary>
    /// Takes its steps from its arguments: a word, undo, redo or clear.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            List<string> document = new List<string>();
            ICommandActionManager manager = new CommandActionManager(3);
            foreach (string step in args)
            {
                if (step == "undo")
                {
                    if (manager.Undo() == null)
                        Console.WriteLine("nothing to undo");
                }
                else if (step == "redo")
                {
                    if (manager.Redo() == null)
                        Console.WriteLine("nothing to redo");
                }
                else if (step == "clear")
                    manager.ClearCommands();
                else
                    manager.Do(new AddWordAction(document, step));
                Console.WriteLine("{0,-7} [{1}]", step, string.Join(" ", document));
            }
        }
    }
}
