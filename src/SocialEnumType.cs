/// <summary>
/// Social actions like, subscribe and follow, numbered from zero.
/// </summary>
public enum SocialEnumType
{
   Like,
   Subscribe,
   Follow
}
