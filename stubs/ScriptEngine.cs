// Stand-in for the engine: the virtual machine that runs the program's hidden method bodies
// from the encoded resource. The engine is not rebuilt; this class only lets Bridge create one.
internal sealed class ScriptEngine
{
}
