using System.Windows.Forms;
using System.Management;

namespace Meiosis
{
    ///<summary>
    ///每一块内存区域
    ///</summary>
    public class Segment {
        /// <summary>
        /// start 开始位置
        /// </summary>
        private int start;
        /// <summary>
        /// end 结束位置
        /// </summary>
        private int end;

        /// <summary>
        /// 内存中数据来源
        /// </summary>
        private short source;
        /// <summary>
        /// 空的构造函数
        /// </summary>
        public Segment(){
            // 来自系统
            new Segment(0,0,0);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public Segment(int s, int e, short sour){
            // Start and end are both inclusive, as init builds 0 to leng-1; a block from 10 to 19
            // covers 10 units.
            this.start = s;
            this.end = e;
            // Owner 0 is the system, which holds the initial whole block.
            this.source = sour;
        }
        /// <summary>
        /// 数据信息
        /// </summary>
        public void setStart(int s){
            // Callers keep start at or below end; nothing here checks it.
            this.start = s;
        }
        public void setEnd(int e){
            this.end = e;
        }
        public void setSource(short s){
            this.source = s;
        }
        public int getStart(){
            return this.start;
        }
        public int getEnd(){
            return this.end;
        }
        public short getSource(){
            return this.source;
        }
    }
}
