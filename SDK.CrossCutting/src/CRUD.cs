/*
 * Lists the four basic data operations: create, read, update and delete.
 */
namespace SDK.CrossCutting
{
    public enum CRUD
	{
		Create,
		Read,
		Update,
		Delete,
	}
}
