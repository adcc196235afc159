/*
 * Checks the Transform and GameObject helper extensions, TransformDic and DortanorEasyPool. Most
 * of the checks use the small hierarchy built by Tree, which holds two Transforms named b at
 * different depths, so search order and first-wins indexing can be told apart.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HelperTests : SceneTest
{
    // root > a > (b > deep, c), root > x: with a second "b" under c.
    static Transform Tree(out Transform deep)
    {
        // The children are added in order: root gets a and then x, and a gets b and then c.
        Transform root = new GameObject("root").transform;
        Transform a = Child("a", root);
        deep = Child("deep", Child("b", a));
        Child("b", Child("c", a));
        Child("x", root);
        return root;
    }

    static Transform Child(string name, Transform parent)
    {
        Transform tr = new GameObject(name).transform;
        tr.parent = parent;
        return tr;
    }

    [Fact]
    public void ResetLocalUnderNewParent()
    {
        Transform parent = new GameObject("parent").transform;
        parent.position = new Vector3(4, 0, 0);
        Transform tr = new GameObject("tr").transform;
        tr.localPosition = new Vector3(1, 2, 3);
        tr.localRotation = Quaternion.Euler(new Vector3(10, 0, 0));
        tr.localScale = new Vector3(2, 2, 2);
        tr.ResetLocal(parent);
        Assert.Same(parent, tr.parent);
        // ResetLocal zeroes the local position, so the world position equals the parent's (4, 0,
        // 0). The rotation becomes the identity and the scale becomes one.
        Assert.Equal("(4.00, 0.00, 0.00)", tr.position.ToString());
        Assert.Equal("(0.000, 0.000, 0.000, 1.000)", tr.localRotation.ToString());
        Assert.Equal("(1.00, 1.00, 1.00)", tr.localScale.ToString());
    }

    [Fact]
    public void SetLayerGoesOverTheWholeHierarchy()
    {
        Transform root = Tree(out Transform deep);
        root.gameObject.SetLayer(5);
        Assert.Equal(5, deep.gameObject.layer);
        // GetChild(1) is x, a separate branch from deep, so both branches were reached.
        Assert.Equal(5, root.GetChild(1).gameObject.layer);
    }

    [Fact]
    public void GetComponentOrAddAddsNoDuplicate()
    {
        GameObject obj = new GameObject("obj");
        Renderer first = obj.GetComponentOrAdd<Renderer>();
        // The second call finds the Renderer added by the first and returns that same one.
        Assert.Same(first, obj.GetComponentOrAdd<Renderer>());
        Assert.Single(obj.GetComponents<Renderer>());
    }

    [Fact]
    public void FindAllChildIsBreadthFirstAndSkipsTheRoot()
    {
        Transform root = Tree(out Transform deep);
        // Breadth-first search finds the b under a, at depth two, before the b under c, at depth
        // three. The root's own name is not matched.
        Assert.Same(root.GetChild(0).GetChild(0), root.FindAllChild("b"));
        Assert.Same(deep, root.FindAllChild("deep"));
        Assert.Null(root.FindAllChild("root"));
        Assert.Null(root.FindAllChild("none"));
    }

    [Fact]
    public void TransformDicIndexesByNameFirstWins()
    {
        Transform root = Tree(out Transform deep);
        TransformDic dic = new TransformDic(root);
        // The root is stored under ROOT_NAME and not under its own name "root", which finds
        // nothing.
        Assert.Same(root, dic.GetValue(TransformDic.ROOT_NAME));
        Assert.Same(root.GetChild(0).GetChild(0), dic.GetValue("b"));
        Assert.True(dic.TryGetValue("deep", out Transform found));
        Assert.Same(deep, found);
        Assert.Null(dic.GetValue("root"));
        Transform other = new GameObject("b").transform;
        // SetValue stores the Transform under its name and replaces the b that was indexed first.
        dic.SetValue(other);
        Assert.Same(other, dic.GetValue("b"));
    }

    [Fact]
    public void TransformDicFilterPicksWhatIsKept()
    {
        // The filter keeps only Transforms with no children, such as deep and x, so a is not
        // indexed.
        TransformDic dic = new TransformDic(tr => tr.childCount == 0, Tree(out Transform deep));
        Assert.Same(deep, dic.GetValue("deep"));
        Assert.NotNull(dic.GetValue("x"));
        Assert.False(dic.TryGetValue("a", out _));
    }

    [Fact]
    public void PoolHandsBackReturnedItemOrMakesNew()
    {
        int made = 0;
        DortanorEasyPool<List<int>> pool = new DortanorEasyPool<List<int>>(() => { made++; return new List<int>(); });
        List<int> item = pool.ShowItem();
        pool.HideItem(item);
        // The returned item is handed back out. The next call finds the pool empty and builds a
        // new item, so the factory ran twice.
        Assert.Same(item, pool.ShowItem());
        Assert.NotSame(item, pool.ShowItem());
        Assert.Equal(2, made);
    }
}
