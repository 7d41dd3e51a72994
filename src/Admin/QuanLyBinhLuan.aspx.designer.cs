namespace TalroDex.Admin {
    
    
    public partial class QuanLyBinhLuan {
    }
}
