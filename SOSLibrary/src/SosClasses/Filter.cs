using System;

namespace SOSLibrary.SosClasses
{
	/// <summary>
	/// A search over the backed-up files: part of the name, type (".*" = any), upload dates and
	/// size in KB. A new Filter bounds no date: its LastDate is the last day a DateTime holds, so a
	/// caller that moves it to the end of its day stays in range.
	/// </summary>
	public class Filter
	{
		private string _fileNamePart = string.Empty;
		private string _fileType = ".*";
		private DateTime _firstDate = new DateTime(1900, 1, 1);
		private DateTime _lastDate = DateTime.MaxValue.Date;
		private int _minSize = 0;
		private long _maxSize = long.MaxValue;

		public Filter()
		{
		}

		public string FileNamePart
		{
			get { return _fileNamePart; }
			set { _fileNamePart = value; }
		}

		public string FileType
		{
			get { return _fileType; }
			set { _fileType = value; }
		}

		public DateTime FirstDate
		{
			get { return _firstDate; }
			set { _firstDate = value; }
		}

		public DateTime LastDate
		{
			get { return _lastDate; }
			set { _lastDate = value; }
		}

		public int MinSize
		{
			get { return _minSize; }
			set { _minSize = value; }
		}

		public long MaxSize
		{
			get { return _maxSize; }
			set { _maxSize = value; }
		}
	}
}
