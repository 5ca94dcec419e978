/*
 * Connects the verification loop in VerifyUtils to its host. VerifyUtils reads paths, credentials
 * and Configuration from it, and writes progress through the set-only members TitleText,
 * ProgressCurrent, TimeElapsed and CurrentReport. It also passes results back through
 * AddSuccessString, AddFailureString and AttachResultsToXMLDoc.
 */
using CompareReports.Configuration;
using System.Xml;

namespace CompareReports
{
    public interface IVerificationDetailsProvider
    {
        string RootPath { get; set; }
        string BenchmarkPath { get; set; }
        string DataSource { get; }
        string Username { get; }
        string Password { get; }
        string DataPath { get; set; }
        Config Configuration { get; }
        string CurrentReport { set; }
        bool Cancelled { get; set; }
        string TitleText { set; }
        string TimeElapsed { set; }
        int ProgressMax { get; set; }
        int ProgressCurrent { set; }
        void AddSuccessString(string strValue);
        void AddFailureString(string strValue);
        void AttachResultsToXMLDoc(ref XmlDocument doc, ref XmlElement elem);
    }
}
