// Stand-in for the SPSS I/O module (spssio32.dll), which can't be had here: the calls that
// frmMain makes, in the forms it makes them. libreadstat (libreadstat.so.1) reads the .sav file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;

namespace N2Mplus
{
	class SPSS
	{
		public static DataTable dataTable;

		private class SavFile
		{
			public List<string> names = new List<string>();
			// 0 for a numeric variable, the string's width otherwise
			public List<int> types = new List<int>();
			public List<object[]> cases = new List<object[]>();
			public int nextCase;
			public object[] currentCase;
		}

		/// <summary>
		/// An unknown handle makes every call here throw KeyNotFoundException, where the SPSS I/O
		/// module returns its invalid-handle code.
		/// </summary>
		private static Dictionary<int, SavFile> files = new Dictionary<int, SavFile>();
		private static int lastHandle = 0;

		#region libreadstat
		[StructLayout(LayoutKind.Sequential)]
		private struct ReadstatValue
		{
			public long v;
			public int type;
			public byte tag;
			public byte flags;
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int VariableHandler(int index, IntPtr variable, IntPtr valLabels, IntPtr ctx);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate int ValueHandler(int obsIndex, IntPtr variable, ReadstatValue value, IntPtr ctx);

		private const string readstat = "libreadstat.so.1";
		[DllImport(readstat)] private static extern IntPtr readstat_parser_init();
		[DllImport(readstat)] private static extern void readstat_parser_free(IntPtr parser);
		[DllImport(readstat)] private static extern int readstat_set_variable_handler(IntPtr parser, VariableHandler handler);
		[DllImport(readstat)] private static extern int readstat_set_value_handler(IntPtr parser, ValueHandler handler);
		[DllImport(readstat)] private static extern int readstat_parse_sav(IntPtr parser, string path, IntPtr ctx);
		[DllImport(readstat)] private static extern int readstat_variable_get_index(IntPtr variable);
		[DllImport(readstat)] private static extern IntPtr readstat_variable_get_name(IntPtr variable);
		[DllImport(readstat)] private static extern int readstat_variable_get_type_class(IntPtr variable);
		[DllImport(readstat)] private static extern UIntPtr readstat_variable_get_storage_width(IntPtr variable);
		#endregion

		public static int spssOpenRead(string fileName, ref int handle)
		{
			SavFile file = new SavFile();
			VariableHandler onVariable = delegate(int index, IntPtr variable, IntPtr valLabels, IntPtr ctx)
			{
				file.names.Add(Marshal.PtrToStringAnsi(readstat_variable_get_name(variable)));
				file.types.Add(readstat_variable_get_type_class(variable) == 0 ? (int)readstat_variable_get_storage_width(variable) : 0);
				return 0;
			};
			ValueHandler onValue = delegate(int obsIndex, IntPtr variable, ReadstatValue value, IntPtr ctx)
			{
				while (file.cases.Count <= obsIndex)
					file.cases.Add(new object[file.names.Count]);
				int v = readstat_variable_get_index(variable);
				if (file.types[v] == 0)
					file.cases[obsIndex][v] = BitConverter.Int64BitsToDouble(value.v);
				else
					file.cases[obsIndex][v] = Marshal.PtrToStringAnsi(new IntPtr(value.v)) ?? "";
				return 0;
			};

			IntPtr parser = readstat_parser_init();
			readstat_set_variable_handler(parser, onVariable);
			readstat_set_value_handler(parser, onValue);
			int error = readstat_parse_sav(parser, fileName, IntPtr.Zero);
			readstat_parser_free(parser);
			GC.KeepAlive(onVariable);
			GC.KeepAlive(onValue);

			// readstat's open error is 1 and its read error 2; the module's codes are 1, 3 and 6.
			if (error == 1)
				return 1;
			if (error == 2)
				return 3;
			if (error != 0)
				return 6;
			handle = ++lastHandle;
			files[handle] = file;
			return 0;
		}

		public static int spssGetNumberofVariables(int handle, ref int numVars)
		{
			numVars = files[handle].names.Count;
			return 0;
		}

		public static int spssGetNumberofCases(int handle, ref int numCases)
		{
			numCases = files[handle].cases.Count;
			return 0;
		}

		public static int spssGetVarInfo(int handle, int index, StringBuilder varName, ref int varType)
		{
			varName.Length = 0;
			varName.Append(files[handle].names[index]);
			varType = files[handle].types[index];
			return 0;
		}

		/// <summary>
		/// A name that is not found gives -1 with code 0 in this stub; the module returns its
		/// variable-not-found error instead.
		/// </summary>
		public static int spssGetVarHandle(int handle, string varName, ref double varHandle)
		{
			varHandle = files[handle].names.IndexOf(varName);
			return 0;
		}

		public static int spssSeekNextCase(int handle, int caseNumber)
		{
			files[handle].nextCase = caseNumber;
			return 0;
		}

		/// <summary>
		/// Reading past the last case throws here, where the module returns its end-of-file code.
		/// </summary>
		public static int spssReadCaseRecord(int handle)
		{
			SavFile file = files[handle];
			file.currentCase = file.cases[file.nextCase++];
			return 0;
		}

		public static int spssGetValueNumeric(int handle, double varHandle, ref double value)
		{
			value = (double)files[handle].currentCase[(int)varHandle];
			return 0;
		}

		public static int spssGetValueChar(int handle, double varHandle, StringBuilder value, int size)
		{
			string s = (string)files[handle].currentCase[(int)varHandle];
			value.Length = 0;
			value.Append(s.Length < size ? s : s.Substring(0, size - 1));
			return 0;
		}

		public static int spssCloseRead(int handle)
		{
			files.Remove(handle);
			return 0;
		}
	}
}
