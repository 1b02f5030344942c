/*
 * Orders FileInfo objects for an IComparer sort, by last write time or by name, and multiplies
 * each result by 1 or -1 for ascending or descending order. The enums take their values from the
 * class constants, so the enum constructor passes them straight on as ints.
 */
using System;
using System.IO;
using System.Collections;

namespace BrivaTor.Forms
{
    //排序方式
    public enum AscDsc { Asc = CompareToFileInfo.Asc, Dsc = -1 }

    //比较类型
    public enum CompareType { Time = CompareToFileInfo.LastWriteTime }

    public class CompareToFileInfo:IComparer //实现接口  
    {
        //继承IComparer用于两个对象的排序  
        public CompareToFileInfo()
        {
        }

        public int Compare(object x, object y)
        {
            FileInfo file1 = (FileInfo)x;
            FileInfo file2 = (FileInfo)y;
        
            switch (Type)  //根据比较的类型进行比较前设置  
            {
                case LastWriteTime:
                    //修改次序时间  
                    {
                        // With OrderBy -1, an older file that compares as -1 becomes 1 and sorts
                        // after newer files.
                        return file1.LastWriteTime.CompareTo(file2.LastWriteTime) * OrderBy;
                    }
                case Name:
                    //文件名  
                    {
                        return file1.Name.CompareTo(file2.Name) * OrderBy;
                    }
                default:
                    // Any type other than 1 or 2 makes every pair equal, so the order is left to
                    // the sort routine.
                    return 0;
            }
        }

        //构造方法  
        //Type:按照哪个比较类型比较  
        //OrderBy:排序方式  
        public CompareToFileInfo(int type, int orderby)
        {
            Type = type;
            OrderBy = orderby;
        }

        public CompareToFileInfo(AscDsc orderby, CompareType type)
            : this((int)type, (int)orderby)
        {
        }



        //比较类型  
        public const int LastWriteTime = 1;//修改时间  
        private const int Name = 2;  //文件名  

        //排序方法  
        private int Type = LastWriteTime;//设置初值  
        public const int Asc = 1;

        private const int Desc = -1;
        //正序
        //倒序


        private int OrderBy = CompareToFileInfo.Asc;

    }
}
