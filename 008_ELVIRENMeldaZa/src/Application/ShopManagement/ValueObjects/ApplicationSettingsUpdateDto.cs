/*
 * Mutable carrier of one application's settings for an update, with only auto-properties and no
 * validation or behaviour. Unset strings stay null and the flags default to false, so callers must
 * tell missing values apart from empty ones themselves.
 */
using System;

namespace ELVIREN.MeldaZa.Application.ShopManagement.ValueObjects
{
	public class ApplicationSettingsUpdateDto
	{
		public string BigId { get; set; }
		public string ApplicationName { get; set; }
		public bool IsAutoSend { get; set; }
		public string AutoSendTime { get; set; }
		public string FilePath { get; set; }
		public string ConnectionString { get; set; }
		public string DatabaseName { get; set; }
		public string ServerName { get; set; }
		public string Ip { get; set; }
		public string Action { get; set; }
		public string CurrentVersion { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string ScrapingType { get; set; }
		public bool SendAll { get; set; }
		public string Message { get; set; }
		public bool PartialMatchData { get; set; }
		public bool AbsoluteMatchData { get; set; }
	}
}
