/*
 * Keeps objects in a fixed array of 30000 slots, with a count marking how many are in use.
 * Removing an item shifts the later items down one place, and any index at or past the count shows
 * a message box instead of being used.
 */
using System.Windows.Forms;
using System.Windows;
using System.Management;

namespace Meiosis{
    public class MyList {
        private object[] list;
        private int length;
        public MyList(){
            length = 0;
            list = new object[30000];
        }
        public void addItem(object o){
            list[length] = o;
            length++;
        }
        public object remove(int index){
            object retObj;
            if(index >= length){
                MessageBox.Show("R:MyList has error, out of boundary" + index + " " + length);
                return null;
            }
            retObj = list[index];
            // Removing index 1 from [a,b,c] copies c into slot 1 and the count drops to 2.
            for(; index < length-1; index++){
                list[index] = list[index+1];
            }
            length--;
            return retObj;
        }
        public object getItem(int index){
            if(index >= length){
                MessageBox.Show("G:MyList has error, out of boundary" + index + " " + length);
                return null;
            }
            return list[index];
        }
        public int getLength(){
            return length;
        }
        /// <summary>
        /// Only the count is reset, so old references stay in the array until they are overwritten.
        /// </summary>
        public void clear(){
            length = 0;
        }
        public void setItem(int index,object o){
            if(index >= length){
                MessageBox.Show("S:MyList has error, out of boundary" + index + " " + length);
                return;
            }
            list[index] = o;
        }
        
        public void init(int leng){
            // The end is inclusive, so leng 100 gives a segment from 0 to 99.
            Segment seg = new Segment(0,leng-1,0);// 一整块内存
            this.addItem(seg);// 系统管理内存放在第一个
        }

    }
}
