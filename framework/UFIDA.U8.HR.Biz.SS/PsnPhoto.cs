using System.Data.SqlClient;

namespace UFIDA.U8.HR.Biz.SS
{
	/// <summary>
	/// 人员照片: a person's photo, the picture item (mPicture) of the personnel archive.
	/// </summary>
	public class PsnPhoto : EntityBiz
	{
		private readonly string _psnNum;

		public PsnPhoto(string psnNum)
		{
			_psnNum = psnNum;
		}

		/// <summary>The photo, or null when the person has none.</summary>
		public byte[] GetPsnPhoto()
		{
			System.Data.DataTable dt = Query("SELECT mPicture FROM hr_hi_person WHERE cPsn_Num = @p0", _psnNum);
			return dt.Rows.Count == 0 ? null : dt.Rows[0][0] as byte[];
		}

		/// <summary>The photo's image type, told by its first bytes: image/gif, image/bmp, image/png or image/jpeg.</summary>
		public string GetPsnPhotoType()
		{
			return ImageType(GetPsnPhoto());
		}

		public static string ImageType(byte[] image)
		{
			if (image == null || image.Length < 4)
				return "";
			if (image[0] == 'G' && image[1] == 'I' && image[2] == 'F')
				return "image/gif";
			if (image[0] == 'B' && image[1] == 'M')
				return "image/bmp";
			if (image[0] == 0x89 && image[1] == 'P' && image[2] == 'N' && image[3] == 'G')
				return "image/png";
			return "image/jpeg";
		}

		public void AddPsnPhoto(object buffer)
		{
			SetPhoto(buffer);
		}

		public void DelPsnPhoto()
		{
			SetPhoto(null);
		}

		private void SetPhoto(object buffer)
		{
			SqlCommand cmd = new SqlCommand("UPDATE hr_hi_person SET mPicture = @photo WHERE cPsn_Num = @psn");
			cmd.Parameters.Add("@photo", System.Data.SqlDbType.Image).Value = buffer ?? System.DBNull.Value;
			cmd.Parameters.AddWithValue("@psn", _psnNum);
			Write((em, s) => s.Exec(cmd));
		}
	}
}
