/*
 * Starts one form named on the command line. With no arguments it prints the Form types in the
 * BaseSet and CostM namespaces and returns 1. Otherwise Fun_CreateForm builds the form and sets
 * its fields, and the program returns 0 once the form closes.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pub_Class;

namespace CostM
{
    /// <summary>
    /// 启动: CostM.exe 窗体类名 [字段=值 ...], 例如 CostM.exe CostM.CB_BOMCostEntry HMaterID=1 HYear=2026 HPeriod=11
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("用法: CostM.exe 窗体 [字段=值 ...]; 可打开的窗体:");
                foreach (Type t in typeof(Program).Assembly.GetTypes().Where(t => typeof(Form).IsAssignableFrom(t) && (t.Namespace == "BaseSet" || t.Namespace == "CostM")).OrderBy(t => t.FullName))
                {
                    Console.WriteLine("  " + t.FullName);
                }
                return 1;
            }
            Application.EnableVisualStyles();
            Application.Run(Fun_CreateForm(args));
            return 0;
        }

        /// <summary>
        /// 设置当前用户, 创建args[0]指定的窗体, 用其余参数(字段=值)设置窗体的公共字段
        /// </summary>
        public static Form Fun_CreateForm(string[] args)
        {
            ClsPub.CurUserName = ConfigurationManager.AppSettings["UserName"];
            // throwOnError is true, so an unknown type name raises an exception instead of
            // returning null.
            Type oType = typeof(Program).Assembly.GetType(args[0], true);
            Form oFrm = (Form)Activator.CreateInstance(oType);
            foreach (string sArg in args.Skip(1))
            {
                // The split is at the first = only, so a=b=c sets field a to "b=c". Only public
                // instance fields match, not properties, and the text is converted to the field's
                // type: HYear=2026 gives 2026 on a long field.
                string[] aPart = sArg.Split(new char[] { '=' }, 2);
                FieldInfo oField = oType.GetField(aPart[0], BindingFlags.Public | BindingFlags.Instance);
                oField.SetValue(oFrm, Convert.ChangeType(aPart[1], oField.FieldType));
            }
            return oFrm;
        }
    }
}
