using System;
using BelneLor.Common.ScriptEngine;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Collections;

namespace BelneLor.Common.Amendability
{
	public delegate void EndSaveHandler(Boolean b);

	public interface IAmendable
    {
		event BelneLor.Common.UI.DataRefreshHandler DataRefresh;
        event BelneLor.Common.UI.DataAbandonHandler DataAbandon;
        event System.ComponentModel.CancelEventHandler BeginSave;
		event EndSaveHandler EndSave;

        void OnDataAbandon(BelneLor.Common.UI.DataAbandonEventArgs e);
        void OnDataRefresh(BelneLor.Common.UI.DataRefreshEventArgs e);

        ArrayList BoundObjects { get; }
        Boolean Save();
	}

    public interface IAmendable2 : IAmendable
    {
        event BelneLor.Common.UI.NewBusinessObjectSelectedHandler NewBusinessObjectSelected;
    }

	/// <summary>
	/// Collects shared and per-screen script files into one compiler engine, registers host objects
	/// and assembly references, and runs the result.
	/// </summary>
	public class ScriptManager : IDisposable
	{
        #region Constructor

        public ScriptManager()
        {
            _engine = new SageCodeCompilerEngine();
        }

        #endregion
        #region hidden fields

        private SageCodeCompilerEngine _engine;
        private bool _bCodeAdded;
        private AmendableForm amendableForm;
        private int iCodeBlockIndex = 0;
        /// <summary>
        /// Script folders are resolved relative to the directory of this assembly, not the working
        /// directory.
        /// </summary>
        private string _strScriptPathRoot = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Scripts\\";
        private string _strCommonScriptDirectory =
            System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Scripts\\Common\\";
        private string _strScriptPath = string.Empty;
        
		#endregion
		#region public properties

		public string ScriptPath
		{
			get
			{
				return _strScriptPath;
			}
			set
			{
				_strScriptPath = value;
			}
		}

        public string CommonScriptDirectory
        {
            get
            {
                return _strCommonScriptDirectory;
            }
            set
            {
                _strCommonScriptDirectory = value;
            }
        }

		#endregion
		#region Form methods

		public void LoadScript(string strFileName)
		{
			LoadScript(strFileName, new Hashtable());
		}

		public void LoadScript(string strFileName, Hashtable htObjects)
		{
			LoadScript(strFileName, htObjects, "addInModule", "main");
		}

		/// <summary>
		/// Common code is loaded on every call, so calling this repeatedly on the same manager adds
		/// the common files again under new code-block names.
		/// </summary>
		public void LoadScript(string strFileName, Hashtable htObjects, string strModule, string strMethod)
		{
			LoadCommonCode();

			if (File.Exists(strFileName))
			{
				AddCode(strFileName);
			}

			// Add objects as object references to engine.
			foreach (string strObjectKey in htObjects.Keys)
			{
				Object oProxy = htObjects[strObjectKey];
				// Each object is registered under its hashtable key with its runtime type name, so
				// a null value throws here.
				_engine.AddObject(strObjectKey, oProxy.GetType().FullName, oProxy);
			}

			// At this point, with any luck, we will have a complete unit.  We will execute this unit by 
			// calling the Run method, passing the starting method name.
            if (_bCodeAdded)
            {
                if (!_engine.Run(strModule, strMethod))
                {
                    // Unlike the event overload, compile or run failure here is thrown to the
                    // caller rather than shown in a message box.
                    throw new ScriptEngineCompileException(_engine.Error);
                }
            }
		}

        /// <summary>
        /// Event-handler overload meant to be hooked to form events. Every error is caught and
        /// shown in a message box so a broken script cannot stop the form.
        /// </summary>
        public void LoadScript(Object caller, EventArgs args)
        {
            if (caller is Form) // applies to _every_ Form, including MDIChildren!
            {
                try
                {
                    String scriptPath;

                    // If there is no known Script file, assume the common name with the Form's full type
                    // name path appended

                    if (_strScriptPath == string.Empty)
                    {
                        // The default script name is the form's full type name, for example
                        // Scripts\My.App.OrderForm.vbs.
                        scriptPath = this._strScriptPathRoot + caller.GetType().FullName + ".vbs";
                    }
                    else
                    {
                        scriptPath = this._strScriptPath;
                    }

                    Type oFormType = caller.GetType();
                    Assembly formAssembly = oFormType.Assembly;

                    // Wrap the Form/Object in an AmendableForm/AmendableControl for 
                    // scripting...
                    amendableForm = new AmendableForm((Form)caller);

                    LoadCommonCode();

                    if (File.Exists(scriptPath))
                    {
                        AddCode(scriptPath);
                    }

                    //add script engine referneces for all the assemblies type library references
                    //	if the assembly name already exists in the scriplet script engine, then it will ignoe
                    //	saftely
                    //		ex: mscorlib is loaded by default to engine
                    AppDomain cd = AppDomain.CurrentDomain;
                    Assembly[] aAssemblies = cd.GetAssemblies();

                    foreach (Assembly currentAssembly in aAssemblies)
                    {
                        String assemblyName = currentAssembly.GetName().Name;

                        // Assemblies whose names start with "Microsoft" are skipped. Every other
                        // assembly loaded in the domain is passed to the engine by name and
                        // location.
                        if (!assemblyName.StartsWith("Microsoft"))
                        {
                            _engine.AddReference(assemblyName, currentAssembly.Location);
                        }
                    }

                    // we need to add the namespace and location here
                    _engine.AddReference(oFormType.Namespace, formAssembly.Location);

                    // pass the object class name, object instance reference and object classname

                    _engine.AddObject("Form", amendableForm.GetType().FullName, amendableForm);

                    // load the code blocks and methods into the object
                    if (_bCodeAdded)
                    {
                        if (!_engine.Run("addInModule"))
                        {
                            MessageBox.Show(_engine.Error.ErrorText);
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Adds code from specified file. Each file should have one segment of
        /// executable code which may included branches.
        ///
        /// It is import to note that the script file to be read is expected to have a consistent layout
        /// of the state required for a file which would otherwise be read in as a VBScript file.
        /// </summary>
        /// <param name="path">absolute location of file on local machine</param>
        private void AddCode(string path)
        {
            StreamReader sr = new StreamReader(path);

            try
            {
                int lineNum = 0;
                string strLine = "";
                string strNamespace = "";
                string codeBlock = "";
                bool bContinue = false;
                int iImportsLength = "Imports ".Length;

                do
                {
                    strLine = sr.ReadLine();

                    if (strLine != null)
                    {
                        strLine = strLine.Trim();

                        if (strLine.StartsWith("Imports "))
                        {
                            // namespaces must be added separately from the main file string
                            // this is really a VBScript thing -- the script engine does know how
                            // to translate namespaces into assembly/library references.
                            //
                            // So, we enumerate the "Imports" here, add them as
                            // external references, and pass the remainder of the file as a single block. 
                            // This is efficient for execution
                            // but make errors misreport line numbers by the number of imports. Adds a layer
                            // of complexity to find out why errors are being reported at the wrong line.

                            codeBlock = codeBlock + strLine + Environment.NewLine;
                            // For example, "Imports System.Data" yields "System.Data", which is
                            // registered with System.Data.dll as its path.
                            strNamespace = strLine.Substring(iImportsLength, strLine.Length - iImportsLength);

                            _engine.AddReference(strNamespace, strNamespace + ".dll"); 
                            bContinue = true;
                        }
                        else if (strLine.StartsWith("Option"))
                        {
                            // Option directives are moved to the front of the code block.
                            codeBlock = strLine + Environment.NewLine + codeBlock;
                            bContinue = true;
                        }
                        else if (strLine.Trim() == string.Empty)
                        {
                            bContinue = true;
                        }
                        else
                        {
                            codeBlock = codeBlock + strLine + Environment.NewLine;
                            // Once the first code line is reached, ReadToEnd takes the rest of the
                            // file verbatim, so later lines are not trimmed or inspected.
                            string strCode = sr.ReadToEnd();
                            _bCodeAdded = true;

                            // insert script into engine
                            _engine.AddCode("code" + iCodeBlockIndex, codeBlock + Environment.NewLine + strCode);

                            iCodeBlockIndex++;
                            bContinue = false;
                        }

                        lineNum = lineNum + 1;
                    }
                    else
                    {
                        // A file made up only of header lines or blanks adds no code, and its
                        // Imports are still registered.
                        bContinue = false;
                    }
                }
                while (bContinue);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Load each file in scriptCommon directory of assembly.
        ///
        /// The common file should have the "Option Explicit" decleration !!!!
        /// </summary>
        private void LoadCommonCode()
        {
            DirectoryInfo di = new DirectoryInfo(_strCommonScriptDirectory);

            try
            {
                if (di.Exists)
                {
                    // loop thru each vb file
                    foreach (FileInfo f in di.GetFiles("*.vbs"))
                    {
                        AddCode(f.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        public void Dispose()
        {
            if (this._engine != null)
            {
                this._engine.Dispose();
                this._engine = null;
            }

            if (amendableForm != null)
            {
                // The form wrapper is disposed but its field is not cleared, so calling Dispose
                // again will dispose it again.
                amendableForm.Dispose();
            }
        }
        #endregion
    }
}
