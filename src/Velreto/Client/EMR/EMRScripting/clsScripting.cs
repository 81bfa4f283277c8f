/*
 * Compiles Visual Basic script text at run time into an in-memory assembly and runs it against a
 * host object. ExecuteScript first rejects any source that contains "End Sub". WrapSourceAsClass
 * then places the text inside the Execute method of a generated Script class that implements
 * IScriptEngine. CompileScript compiles that class with a reference to the client assembly, and
 * FindInterface creates an instance of it. The instance gets the IScriptHost through Initialize
 * before Execute runs, so script code reaches the host through the generated document field.
 * Rejections and compiler errors come back in ExecutionResults, with line numbers shifted back to
 * the script's own numbering.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Reflection.Emit;

using System.IO;

using System.Security.Policy;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;

namespace Velreto.Client.EMR.EMRScripting
{
    public interface IScriptEngine
    {
        void Initialize(IScriptHost Host);
        void Execute();
    }

    public interface IScriptHost
    {
        string getSelectedValue(string ControlName);
        string[] getSelectedValueArray(string ControlName);
        void setValue(string ControlName, object value);
    }

    /// <summary>
    /// Holds three parallel arrays (line, column, message) where index i of each describes the same
    /// error; every writer here resizes all three together to keep them the same length.
    /// </summary>
    public class ExecutionResults
    {
        private IScriptEngine ScriptEngine = null;
        private int[] mintErrorLines = new int[0];
        private int[] mintErrorCols = new int[0];
        private string[] mstrErrorMessages = new string[0];

        public IScriptEngine CompiledScript { get { return ScriptEngine; } set { ScriptEngine = value; } }

        public int[] ErrorLines { get { return mintErrorLines; } set { mintErrorLines = value; } }
        public int[] ErrorColumns { get { return mintErrorCols; } set { mintErrorCols = value; } }
        public string[] ErrorMessages { get { return mstrErrorMessages; } set { mstrErrorMessages = value; } }
        /// <summary>
        /// Counts only the line array, so it relies on the three arrays staying equal in length.
        /// </summary>
        public int ErrorCount { get { return mintErrorLines.Length; } }
        public DataTable ErrorTable
        {
            get
            {
                // A new table is built on every read, so edits made to a returned table are not
                // kept.
                DataTable tblResults = new DataTable();
                tblResults.Columns.Add("Line", typeof(int));
                tblResults.Columns.Add("Column", typeof(int));
                tblResults.Columns.Add("Description", typeof(string));

                for (int intError = 0; intError < this.ErrorCount; intError++)
                {
                    tblResults.Rows.Add(new object[] 
                { 
                    this.mintErrorLines[intError],
                    this.mintErrorCols[intError],
                    this.mstrErrorMessages[intError] 
                });
                }

                return tblResults;
            }
        }

        public ExecutionResults() { }

        /// <summary>
        /// Copies each compiler error and subtracts the wrapper's leading lines so positions refer
        /// to the user's script rather than the generated class.
        /// </summary>
        public ExecutionResults(CompilerResults pResults, int pintScriptStartingLine)
        {
            this.mintErrorLines = new int[pResults.Errors.Count];
            this.mintErrorCols = new int[pResults.Errors.Count];
            this.mstrErrorMessages = new string[pResults.Errors.Count];

            for (int intError = 0; intError < pResults.Errors.Count; intError++)
            {
                CompilerError ceCompilerError = pResults.Errors[intError];
                this.mintErrorLines[intError] = ceCompilerError.Line - (pintScriptStartingLine - 1);
                this.mintErrorCols[intError] = ceCompilerError.Column;
                this.mstrErrorMessages[intError] = ceCompilerError.ErrorText;
            }
        }

        public int ReDimPreserveResults()
        {
            return ReDimPreserveResults(this.mintErrorLines.Length + 1);
        }
        /// <summary>
        /// Resizes all three arrays to pintLength and keeps the existing entries by copying through
        /// temporary arrays, so a length of at least the current count is expected.
        /// </summary>
        public int ReDimPreserveResults(int pintLength)
        {
            int intOrig = this.mintErrorLines.Length;

            int[] intLines = new int[pintLength];
            int[] intCols = new int[pintLength];
            string[] strMsgs = new string[pintLength];
            bool blnOrig = this.mintErrorLines.Length > 0;
            if (blnOrig)
            {
                Array.Copy(this.mintErrorLines, intLines, this.mintErrorLines.Length);
                Array.Copy(this.mintErrorCols, intCols, this.mintErrorCols.Length);
                Array.Copy(this.mstrErrorMessages, strMsgs, this.mstrErrorMessages.Length);
            }

            this.mintErrorLines = new int[pintLength];
            this.mintErrorCols = new int[pintLength];
            this.mstrErrorMessages = new string[pintLength];
            if (blnOrig)
            {
                Array.Copy(intLines, this.mintErrorLines, pintLength);
                Array.Copy(intCols, this.mintErrorCols, pintLength);
                Array.Copy(strMsgs, this.mstrErrorMessages, pintLength);
            }

            // Returns the index of the last slot; after growing by one, that is the new empty
            // slot.
            return this.mintErrorLines.Length - 1;
        }

        /// <summary>
        /// Appends one error by growing the arrays by one slot and filling that slot, so each call
        /// reallocates all three arrays.
        /// </summary>
        public void AddErrorMessage(int pintLine, int pintCol, string strMsg)
        {
            int intIndex = this.ReDimPreserveResults();
            this.mintErrorLines[intIndex] = pintLine;
            this.mintErrorCols[intIndex] = pintCol;
            this.mstrErrorMessages[intIndex] = strMsg;
        }
    }

    public class Scripting
    {
        public enum ScriptCompilerOptions : int { CompileAndExecute, CompileNoExecute }

        /// <summary>
        /// Uses the Visual Basic provider, which matches the VB wrapper produced by
        /// WrapSourceAsClass.
        /// </summary>
        public static CompilerResults CompileScript(string Source)
        {
            return CompileScript(Source, new Microsoft.VisualBasic.VBCodeProvider());
        }

        public static CompilerResults CompileScript(string Source, CodeDomProvider Provider)
        {

            ICodeCompiler ic = Provider.CreateCompiler();

            CompilerParameters cp = new CompilerParameters();

            cp.GenerateExecutable = false;
            // The assembly is built in memory and no file is written, so CompiledAssembly can be
            // used directly afterward.
            cp.GenerateInMemory = true;
            cp.IncludeDebugInformation = false;
            cp.TreatWarningsAsErrors = false;

            // Looks for Velreto.Client.dll under the base directory plus any relative search path,
            // then in a dlls subfolder, and finally falls back to the bare file name. A null
            // RelativeSearchPath joins as an empty string.
            string strHost = AppDomain.CurrentDomain.BaseDirectory + AppDomain.CurrentDomain.RelativeSearchPath;
            strHost += (strHost.EndsWith("\\") ? string.Empty : "\\") + "Velreto.Client.dll";
            if (!File.Exists(strHost))
                strHost = strHost.Replace("Velreto.Client.dll", @"dlls\Velreto.Client.dll");
            if (!File.Exists(strHost))
                strHost = "Velreto.Client.dll";
            cp.ReferencedAssemblies.Add(strHost);

            cp.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            cp.ReferencedAssemblies.Add("System.dll");


            return ic.CompileAssemblyFromSource(cp, Source);
        }

        /// <summary>
        /// Creates an instance of the first type whose interfaces include InterfaceName, matched
        /// without regard to case. Returns null when no type matches, and needs a public
        /// parameterless constructor.
        /// </summary>
        public static object FindInterface(Assembly DLL, string InterfaceName)
        {
            foreach (Type t in DLL.GetTypes())
            {
                if ((t.GetInterface(InterfaceName, true) != null))
                    return DLL.CreateInstance(t.FullName);
            }
            return null;
        }

        public static ExecutionResults ExecuteScript(IScriptHost sender, string pstrScriptSource)
        {
            return ExecuteScript(sender, pstrScriptSource, Scripting.ScriptCompilerOptions.CompileAndExecute);
        }
        /// <summary>
        /// If the source is rejected, or it compiles cleanly with CompileNoExecute, or no engine
        /// type is found, the returned results have no errors and a null CompiledScript. Exceptions
        /// thrown by the script's Execute are not caught here.
        /// </summary>
        public static ExecutionResults ExecuteScript(IScriptHost sender, string pstrScriptSource, ScriptCompilerOptions pblnCompilerOptions)
        {
            ExecutionResults objExecutionResults = new ExecutionResults();
            IScriptEngine objScriptEngine = null;
            int intScriptStartingLine;
            CompilerResults st;

            if (!RequestIsClean(pstrScriptSource))
            {
                objExecutionResults.AddErrorMessage(0, 0, "Illegal script content detected; aborting operation.");
                return objExecutionResults;
            }

            intScriptStartingLine = WrapSourceAsClass(ref pstrScriptSource);

            // On compile errors, a fresh result built from the compiler output replaces
            // objExecutionResults, and nothing runs.
            if ((st = CompileScript(pstrScriptSource)).Errors.HasErrors)
            {
                return new ExecutionResults(st, intScriptStartingLine);
            }
            else if (pblnCompilerOptions != Scripting.ScriptCompilerOptions.CompileNoExecute)
            {
                objScriptEngine = (IScriptEngine)FindInterface(st.CompiledAssembly, "IScriptEngine");
                if (objScriptEngine != null)
                {
                    objExecutionResults.CompiledScript = objScriptEngine;
                    // Initialize must run before Execute so that the document field holds the host
                    // when the script body runs.
                    objScriptEngine.Initialize(sender);
                    objScriptEngine.Execute();
                }
            }

            return objExecutionResults;
        }

        /// <summary>
        /// Returns false when any line contains "End Sub". The wrapper closes the Execute sub
        /// itself, so such a line in the script would end that method early.
        /// </summary>
        private static bool RequestIsClean(string pstrSource)
        {
            bool result = false;
            // direct check for failing strings
            result |= Regex.IsMatch(pstrSource, @"(?m)^.*End Sub.*$");

            return !result;
        }
        /// <summary>
        /// The script execution engine expects a class wrapper containing a sub named Execute.
        /// This function wraps the provided script into that template.
        /// </summary>
        private static int WrapSourceAsClass(ref string pstrSource)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Imports System" + Environment.NewLine);
            sb.Append("Imports Microsoft.VisualBasic" + Environment.NewLine);
            sb.Append("Imports Velreto.Client.EMR" + Environment.NewLine);
            sb.Append("Public Class Script" + Environment.NewLine);
            sb.Append("Implements EMRScripting.IScriptEngine" + Environment.NewLine);
            // Script code reaches the host through this field; VB ignores case, so Me.Document
            // below assigns the same field.
            sb.Append("Dim document As EMRScripting.IScriptHost" + Environment.NewLine);
            sb.Append("Public Sub Initialize(Host As EMRScripting.IScriptHost) Implements EMRScripting.IScriptEngine.Initialize" + Environment.NewLine);
            sb.Append("Me.Document = Host" + Environment.NewLine);
            sb.Append("End Sub" + Environment.NewLine);
            sb.Append("Public Sub Execute() Implements EMRScripting.IScriptEngine.Execute" + Environment.NewLine);
            sb.Append(pstrSource);
            sb.Append(Environment.NewLine + "End Sub" + Environment.NewLine);
            sb.Append("End Class" + Environment.NewLine);
            pstrSource = sb.ToString();

            return 11; // where the beginning of the pstrSource starts - since we start initial code with Import statements
        }
    }
}
