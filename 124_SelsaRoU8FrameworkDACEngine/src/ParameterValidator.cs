/*
 * Checks that every parameter name a caller passes is declared in the schema metadata, throwing
 * DACException at the first unknown name. The three-argument ValidateParameters splits the passed
 * table by the "@" prefix into command and control parameters, then checks each part against its
 * own metadata map. The two-argument form checks command parameters only. A metadata map with no
 * entries turns off checking for that kind of parameter.
 */
using System;
using System.Collections;
using System.Diagnostics;
using SelsaRo.U8.Framework.DAC.Exceptions;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	internal class ParameterValidator
	{
		internal ParameterValidator()
		{
		}

		/// <summary>
		/// Only names are compared. Values, types and declared parameters that were not passed are
		/// not checked.
		/// </summary>
		private void CheckParameters(Hashtable paraFromHt, Hashtable paraMetadataHt)
		{
			string sVar = "";
			// need to double check the input params correctness.
			foreach (DictionaryEntry entry in paraFromHt)
			{
				sVar=entry.Key.ToString(); 
				if (!paraMetadataHt.Contains(sVar)) 
				{
					throw new DACException(string.Format("Unrecognized name of passed parameter: {0}", sVar));
				}
			}
		}

        private void ValidateCommandParameters(Hashtable cmdParaFromHt, Hashtable cmdParaMetadataHt)
        {
            // An empty metadata map accepts any passed command parameter.
            if (0 < cmdParaMetadataHt.Count)
            {
                CheckParameters(cmdParaFromHt, cmdParaMetadataHt);
            }
        }

        private void ValidateControlParameters(Hashtable cntrlParaFromHt, Hashtable cntrlParaMetadataHt)
        {
            if (0 < cntrlParaMetadataHt.Count)
            {
                CheckParameters(cntrlParaFromHt, cntrlParaMetadataHt);
            }
        }

		internal void ValidateParameters(Hashtable cmdParaFromHt, Hashtable cmdParaMetadataHt)
		{
            ValidateCommandParameters(cmdParaFromHt, cmdParaMetadataHt);
		}

		internal void ValidateParameters(Hashtable paraFromHt, Hashtable cntrlParaMetadataHt, Hashtable cmdParaMetadataHt)
		{
			Hashtable cmdParaFromHt = new Hashtable();
            Hashtable cntrlParaFromHt = new Hashtable();

			string sVar = "";
			// split command parameters and control parameters from the parameter Hashtable(paraFromHt)
			foreach (DictionaryEntry entry in paraFromHt)
			{
				sVar=entry.Key.ToString(); // name of a command parameter starts with '@'

				// The prefix alone decides the kind, so "@id" is treated as a command parameter
				// and "pageSize" as a control parameter. The Debug.Assert calls only take effect
				// in builds with DEBUG defined.
				if (sVar.StartsWith("@")) 
				{
					Debug.Assert((sVar != "@"), GetType().ToString() + ".ValidateParameters", "Unrecognized name of parameter, CommandParameter' name should start with '@' and ControlParameter'name can not be null.");

					cmdParaFromHt.Add(sVar, entry.Value);
				}
				else
				{
					Debug.Assert((sVar != ""), GetType().ToString() + ".ValidateParameters", "Unrecognized name of parameter, CommandParameter' name should start with '@' and ControlParameter'name can not be null.");

					cntrlParaFromHt.Add(sVar, entry.Value);
				}

                // Both partial tables are checked again after every entry, so an unknown name is
                // reported as soon as it is sorted, and earlier names are checked again on each
                // pass.
                ValidateCommandParameters(cmdParaFromHt, cmdParaMetadataHt);
                ValidateControlParameters(cntrlParaFromHt, cntrlParaMetadataHt);
			}
		}
	}
}
