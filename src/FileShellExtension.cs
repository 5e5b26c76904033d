using Microsoft.Win32;

namespace evviNia
{
    /// <summary>
    /// Thêm hoặc gỡ một mục trong menu chuột phải của loại file
    /// </summary>
    static class FileShellExtension
    {
        public static void Register(string fileType, string shellKeyName, string menuText, string menuCommand)
        {
            // <fileType>\shell\<shellKeyName>, giá trị mặc định là chữ hiện trên menu
            using (var key = Registry.ClassesRoot.CreateSubKey(string.Format(@"{0}\shell\{1}", fileType, shellKeyName)))
            {
                key.SetValue(null, menuText);
                // lệnh chạy khi chọn menu
                using (var command = key.CreateSubKey("command"))
                {
                    command.SetValue(null, menuCommand);
                }
            }
        }

        public static void Unregister(string fileType, string shellKeyName)
        {
            Registry.ClassesRoot.DeleteSubKeyTree(string.Format(@"{0}\shell\{1}", fileType, shellKeyName), false);
        }
    }
}
