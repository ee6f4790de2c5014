/*
 * Exposes each lesson picture as a byte array read by name from the resources embedded in this
 * assembly. A single static ResourceManager, made when the class is first touched, serves every
 * property. Each getter passes a key equal to its own name and casts the result to byte[].
 */
using System.Resources;

namespace PatternExpert.Properties
{
    /// <summary>
    /// Reads the pictures listed in Resources.resx. Each is the bytes of a PNG file in Resources/.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The base name must match the name under which the compiled resx is embedded in this
        /// assembly; if no resource set is found under it, every getter below throws
        /// MissingManifestResourceException on first use.
        /// </summary>
        private static ResourceManager resourceMan =
            new ResourceManager("PatternExpert.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each read looks the key up again; a key absent from a found resource set makes GetObject
        /// return null, so the property is null, while a stored value that is not a byte array
        /// makes the cast throw InvalidCastException.
        /// </summary>
        internal static byte[] AbstractFactory { get { return (byte[])resourceMan.GetObject("AbstractFactory"); } }
        internal static byte[] Adapter { get { return (byte[])resourceMan.GetObject("Adapter"); } }
        internal static byte[] Bridge { get { return (byte[])resourceMan.GetObject("Bridge"); } }
        internal static byte[] Builder { get { return (byte[])resourceMan.GetObject("Builder"); } }
        internal static byte[] ChainOfRespon { get { return (byte[])resourceMan.GetObject("ChainOfRespon"); } }
        internal static byte[] Command { get { return (byte[])resourceMan.GetObject("Command"); } }
        internal static byte[] Composite { get { return (byte[])resourceMan.GetObject("Composite"); } }
        internal static byte[] Decorator { get { return (byte[])resourceMan.GetObject("Decorator"); } }
        internal static byte[] Facade { get { return (byte[])resourceMan.GetObject("Facade"); } }
        internal static byte[] Factory { get { return (byte[])resourceMan.GetObject("Factory"); } }
        /// <summary>
        /// FactoryC and Factory are separate keys; lookups are case-sensitive by default, so each
        /// string must match its resx entry exactly.
        /// </summary>
        internal static byte[] FactoryC { get { return (byte[])resourceMan.GetObject("FactoryC"); } }
        internal static byte[] Flyweight { get { return (byte[])resourceMan.GetObject("Flyweight"); } }
        internal static byte[] Interpreter { get { return (byte[])resourceMan.GetObject("Interpreter"); } }
        internal static byte[] Iterator { get { return (byte[])resourceMan.GetObject("Iterator"); } }
        internal static byte[] Mediator { get { return (byte[])resourceMan.GetObject("Mediator"); } }
        internal static byte[] Memento { get { return (byte[])resourceMan.GetObject("Memento"); } }
        internal static byte[] Observer { get { return (byte[])resourceMan.GetObject("Observer"); } }
        internal static byte[] Prototype { get { return (byte[])resourceMan.GetObject("Prototype"); } }
        internal static byte[] Proxy { get { return (byte[])resourceMan.GetObject("Proxy"); } }
        internal static byte[] Singleton { get { return (byte[])resourceMan.GetObject("Singleton"); } }
        internal static byte[] State { get { return (byte[])resourceMan.GetObject("State"); } }
        internal static byte[] Strategy { get { return (byte[])resourceMan.GetObject("Strategy"); } }
        internal static byte[] Template { get { return (byte[])resourceMan.GetObject("Template"); } }
        internal static byte[] Visitor { get { return (byte[])resourceMan.GetObject("Visitor"); } }
    }
}
