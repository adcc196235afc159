/*
 * Reuses instances of T: ShowItem pops an item that was handed back earlier, or calls the factory
 * given to the constructor when the stack is empty, and HideItem pushes an item back for reuse.
 */
using System.Collections.Generic;

public class DortanorEasyPool<T>
{
    private System.Func<T> creatFunc;

    public DortanorEasyPool(System.Func<T> creatFunc)
    {
        this.creatFunc = creatFunc;
    }

    private Stack<T> list = new Stack<T>();
    public T ShowItem()
    {
        T t;
        if (list.Count > 0)
        {
            t = list.Pop();
        }
        else
        {
            t = creatFunc();
        }
        return t;
    }
    public void HideItem(T t)
    {
        list.Push(t);
    }
}
