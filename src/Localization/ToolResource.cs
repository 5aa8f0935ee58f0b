/*
 * Declares an empty class with no members or behavior.
 */
namespace QuaviNia.XTime.Tool.Localization;

public class ToolResource
{
}
