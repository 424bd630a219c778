/*
 * Validates script filters and test-compiles their scripts through a Python scripting engine
 * reached only by reflection, so there is no compile-time reference to the scripting assembly.
 */
using fentaVel.Common.Exceptions;
using fentaVel.Common.Models.PackageDataStructures.Interfaces.Filter;
using fentaVel.Common.Scripting;
using System.Reflection;

namespace fentaVel.Common.Models.PackageDataStructures.Validators
{
    public static class ScriptFilterDataStructureValidator
    {
        public static void Validate(IScriptFilterDataStructure filter)
        {
            // Shared checks run first, then data type All and Global scope; FilterType itself is
            // not checked here.
            FilterDataStructureValidator.Validate(filter);
            if (filter.DataType != EFieldDataType.All)
                throw new ExporterException(true, ExceptionErrorCodes.FilterDataTypeInvalid, filter.ObjectId);
            if (filter.Scope != EFilterScope.Global)
                throw new ExporterException(true, ExceptionErrorCodes.FilterInvalidScope, filter.ObjectId);
            ValidateScript(filter.ObjectId, filter.Script);
        }

        public static void ValidateScript(System.Guid objectId, string script)
        {
            // A blank or null script gets the same error code as one that fails to compile.
            if (string.IsNullOrWhiteSpace(script))
            {
                throw new ExporterException(true, ExceptionErrorCodes.FilterPythonScriptCompileError, objectId);
            }

            // Invokes static Create with a null target and the script as sole argument, then reads
            // HasCompileError from the cast result.
            if (((ICompileErrorListenerShim)ScriptingFactory.Invoke(null, new object[] { script })).HasCompileError)
            {
                throw new ExporterException(true, ExceptionErrorCodes.FilterPythonScriptCompileError, objectId);
            }
        }

        private static readonly MethodInfo ScriptingFactory;
        /// <summary>
        /// Runs once before first use; if the assembly cannot be loaded, every later call into this
        /// class throws TypeInitializationException.
        /// </summary>
        static ScriptFilterDataStructureValidator()
        {
            ScriptingFactory = Assembly.Load("fentaVel.Common.Scripting")
                .GetType("fentaVel.Common.Scripting.PythonScriptingEngineFactory")
                .GetMethod("Create");
        }
    }
}
