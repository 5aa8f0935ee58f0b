/*
 * Holds one string constant, the permission group name.
 */
namespace QuaviNia.XTime.Tool.Permissions;

public static class ToolPermissions
{
    public const string GroupName = "Tool";
}
