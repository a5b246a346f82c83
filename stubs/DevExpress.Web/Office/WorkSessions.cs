// Stand-in for the vendor's office web work sessions registry (documents open in the editors' work sessions):
// the files the sessions hold open, and the conflict a change to one of them would cause.
using System;
using System.Collections.Generic;
using System.IO;

namespace DevExpress.Web.Office {
	public enum MultiUserConflict { None, FileIsOpened }
}
namespace DevExpress.Web.Office.Internal {
	public static class WorkSessions {
		static readonly HashSet<string> openedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// The full paths of the files the work sessions hold open.
		/// </summary>
		public static ICollection<string> OpenedFiles { get { return openedFiles; } }
		/// <summary>
		/// FileIsOpened when a work session holds the file open, so deleting, moving or renaming it would pull it
		/// from under that session.
		/// </summary>
		public static MultiUserConflict DetectMultiUserDeletingConflict(string filePath) {
			if(string.IsNullOrEmpty(filePath))
				return MultiUserConflict.None;
			return openedFiles.Contains(Path.GetFullPath(filePath)) ? MultiUserConflict.FileIsOpened : MultiUserConflict.None;
		}
	}
}
