using System;
using System.CodeDom.Compiler;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.CSharp;
using System.Collections.Generic;

namespace BelneLor.Common.ScriptEngine
{
	/// <summary>
	/// Compiler class to allow for runtime script compilation
	/// </summary>
    public class SageCodeCompilerEngine : IDisposable
	{
		private CodeDomProvider provider;
		private CompilerParameters compilerParams;
		private CompilerResults res;
		private StringBuilder sourceCode;
		private List<string> asmList;
		private CompilerError _err;

		/// <summary>
		/// Constructor
		/// </summary>
		public SageCodeCompilerEngine()
		{
            provider = CodeDomProvider.CreateProvider("VisualBasic");
            compilerParams = new CompilerParameters() {GenerateInMemory = true};
            sourceCode= new StringBuilder();
			asmList = new List<string>();
		}

		/// <summary>
		/// Return the error
		/// </summary>
		public CompilerError Error
		{
			set
			{
				_err = value;
			}
			get
			{
				return _err;
			}
		}

		/// <summary>
		/// Add source code to script engine
		/// </summary>
		/// <param name="name">Name of the code module</param>
		/// <param name="code">Code to compile</param>
		public void AddCode(string name, string code)
		{
			if(code.StartsWith("Import"))
			{
				// Only sources that begin with "Import" are split, and only on CRLF; Import lines
				// later in other sources are appended in place, not hoisted.
				string[] lines = Regex.Split(code, "\r\n");
				for(int i=0;i<lines.Length;i++)
				{
					// Each Import line is inserted at position 0, so several of them end up in
					// reverse order ahead of all earlier code; "A\r\nB" gives "B\r\nA\r\n" at the
					// top.
					if(lines[i].StartsWith("Import"))
						sourceCode.Insert(0, lines[i] + "\r\n");
					else
						sourceCode.AppendLine(lines[i]);
				}
			}
			else
				sourceCode.Append(code + "\r\n");
		}

		/// <summary>
		/// Add assembly reference. Invoke before compilation function.
		/// </summary>
		/// <param name="name">Logical name of assembly</param>
		/// <param name="assembly">Assembly file</param>
		/// <returns>Operation status</returns>
		public bool AddReference(string name, string assembly)
		{
            // Deduplication is by logical name, not by file, so a second name for the same file
            // adds that file again, and a known name with a new file is skipped.
            if (!asmList.Contains(name))
            {
                compilerParams.ReferencedAssemblies.Add(assembly);
                asmList.Add(name);
            }
			return true;
		}

        /// <summary>
        /// Adding objects is not supported.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="type">Type.</param>
        /// <param name="global">Global.</param>
        /// <returns>Always <c>false</c>.</returns>
		public bool AddObject(string name, string type, object global)
		{
            return false;
		}

		/// <summary>
		/// Compile and Run using the code source last added and runs using the method "main"
		/// </summary>
		public bool Run(string module)
		{
			return Run(module, "main");
		}

		/// <summary>
		/// Compile and Run
		/// </summary>
		/// <param name="module">Logical name of module</param>
		/// <param name="method">Entry method to execute after compilation</param>
		public bool Run(string module, string method)
		{
			return Run(module, method, null);
		}

		/// <summary>
		/// Compile and Run
		/// </summary>
		/// <param name="module">Logical name of module</param>
		/// <param name="method">Entry method to execute after compilation</param>
		public bool Run(string module, string method, object[] args)
		{
			bool _retval = false;
			System.Type _type = null;
			bool _compiled = false;

			// All code added since the last Run is compiled together into one assembly held in
			// memory.
			res = provider.CompileAssemblyFromSource(compilerParams, sourceCode.ToString());
			if(!res.Errors.HasErrors)
			{
				// Passing true, true makes a missing type throw, with the name matched regardless
				// of case, so the null check below cannot fire.
				_type = res.CompiledAssembly.GetType(module, true, true);
				_compiled = true;
			}
			else
			{
				// Only the first compiler error is kept; Error keeps its old value after a later
				// successful compile.
				Error = res.Errors[0];
			}
			// The buffer is cleared whether or not compilation succeeded, so failed code must be
			// added again before the next Run.
			sourceCode= new StringBuilder();

			if(_compiled)
			{
				if (_type == null)
					throw new System.ArgumentException("Invalid Type name passed", module);
				System.Reflection.MethodInfo mi = _type.GetMethod(method);
				if(mi==null)
					throw new ArgumentException("Incorrect method", method);
				// This engine is passed as the target, so the entry method must be static; args
				// must match its parameters, and null suits a method taking none.
				mi.Invoke(this, args);
				_retval = true;
			}
			return _retval;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose()
		{
			provider = null;
		}
	}

	/// <summary>
	/// Exception class for errors in ScriptEngine assembly
	/// </summary>
	public class ScriptEngineCompileException : ApplicationException
	{
		private CompilerError _error = null;

		/// <summary>
		/// Normal Compile time error
		/// </summary>
		/// <param name="error">The CompilerError object containing error info</param>
		public ScriptEngineCompileException(CompilerError error) : base(error.ErrorText)
		{
			_error = error;
		}

		/// <summary>
		/// Return the actual compiler error that occured.
		/// </summary>
		public CompilerError VsaError
		{
			get
			{
				return _error;
			}
		}
	}
}
