namespace Renlaza.GALVARA.Business.Rules.Factories
{
    /// <summary>
    /// The facade's LocalUsersAndGroups imports this namespace; the module factory itself is the
    /// facade's (Factories/ObjectFactory.cs), which references this part.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
