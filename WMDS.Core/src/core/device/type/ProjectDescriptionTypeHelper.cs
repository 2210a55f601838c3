/*
 * Maps project description type ints and names to ProjectDescriptionType, then to display names
 * and file extensions. Inputs it does not recognise give Unknows, "" and ".xml".
 */
using System;
using log4net;

namespace WMDS.core.device.type
{
	public class ProjectDescriptionTypeHelper
	{
		private static ILog log = LogManager.GetLogger(typeof(ProjectDescriptionTypeHelper));
		
		public static ProjectDescriptionType GetType(int value)
		{
			// Besides each enum member's own value, 49 also means MDS and 50 means ADC; any other
			// int gives Unknows.
			switch (value)
			{
				case (int)ProjectDescriptionType.MDS:
				case 49:
					return ProjectDescriptionType.MDS;
				case (int)ProjectDescriptionType.ADC:
				case 50:
					return ProjectDescriptionType.ADC;
			}

			return ProjectDescriptionType.Unknows;
		}

		public static ProjectDescriptionType GetType(string name)
		{
			try
			{
				return (ProjectDescriptionType)Enum.Parse(typeof(ProjectDescriptionType), name);
			}
			catch (Exception ex)
			{
				// A failed parse is logged and gives Unknows.
				log.Warn("Set ProjectDescriptionType error", ex);
			}

			return ProjectDescriptionType.Unknows;
		}

		public static string GetName(int value)
		{
			return GetName(GetType(value));
		}

		public static string GetName(ProjectDescriptionType type)
		{
			switch (type)
			{
				case ProjectDescriptionType.MDS: return "MDS";
				case ProjectDescriptionType.ADC: return "ADC";
				default: return "";
			}
		}

		/// <summary>
		/// Only ADC uses ".json"; MDS and every other type, including Unknows, use ".xml".
		/// </summary>
		public static string GetFileExtension(ProjectDescriptionType type)
		{
			switch (type)
			{
				case ProjectDescriptionType.MDS: return ".xml";
				case ProjectDescriptionType.ADC: return ".json";
				default: return ".xml";
			}
		}

	}
}
