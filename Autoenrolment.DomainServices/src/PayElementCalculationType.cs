/*
 * Three calculation stages for a pay element, numbered implicitly: Pre 0, Post 1 and Net 2.
 */
namespace Autoenrolment.DomainServices
{
	public enum PayElementCalculationType
	{
		Pre,
		Post,
		Net
	}
}
