// Stand-in for SlickUpload's collection of the files of one upload.
using System.Collections;

namespace AssistedSolutions.SlickUpload
{
	public partial class UploadedFileCollection : ReadOnlyCollectionBase
	{
		public UploadedFile this[int index]
		{
			get { return (UploadedFile)InnerList[index]; }
		}

		internal void Add(UploadedFile file)
		{
			InnerList.Add(file);
		}
	}
}
