// Stand-in for DOTween (DG.Tweening): the scripts name the namespace and call nothing in it.
namespace DG.Tweening
{
	public static class DOTween
	{
	}
}
