/// <summary>
/// Passes receive and save to private helpers; receive returns a default-constructed User.
/// </summary>
public class UserServer : IServer<User>
{
	public User receiveEntity() {
		return receive();
	}
	
	public void saveEntity(User entity) {
		save(entity);
	}
	
	private void save(User user) {
		
	}
	
	private User receive() {
		return new User();
	}
}
