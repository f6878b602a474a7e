/*
 * Logger contract: messages are appended to a readable LogContent buffer, which can be reset or
 * written out under a method name.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization.XmlTransformation
{
    public interface ILogger
    {
        string LogContent { get; }

        void AppendToLogContent(string logMessage);

        void ResetLogContent();

        void WriteOutLogContent(string methodName);

        void WriteOut(string message, string methodName);
    }
}
