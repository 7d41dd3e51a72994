CREATE TABLE TheLoai (
    MaTheLoai int IDENTITY(1,1) PRIMARY KEY,
    TenTheLoai nvarchar(100) NOT NULL
);
CREATE TABLE SanPham (
    MaSanPham int IDENTITY(1,1) PRIMARY KEY,
    TenSanPham nvarchar(200) NOT NULL,
    ChiTiet nvarchar(max),
    Gia float,
    MaTheLoai int REFERENCES TheLoai(MaTheLoai),
    HinhAnh nvarchar(200),
    NgayDang nvarchar(20),
    isDelete bit NOT NULL DEFAULT 0
);
CREATE TABLE TaiKhoan (
    UserID int IDENTITY(1,1) PRIMARY KEY,
    UserName nvarchar(50) NOT NULL,
    [PassWord] nvarchar(50) NOT NULL,
    HoTen nvarchar(100),
    DiaChi nvarchar(200),
    DienThoai nvarchar(20),
    Email nvarchar(100)
);
CREATE TABLE BinhLuan (
    MaBinhLuan int IDENTITY(1,1) PRIMARY KEY,
    MaSanPham int REFERENCES SanPham(MaSanPham),
    UserID int REFERENCES TaiKhoan(UserID),
    NoiDung nvarchar(max)
);
INSERT INTO TheLoai(TenTheLoai) VALUES (N'Điện thoại'), (N'Máy tính bảng'), (N'Phụ kiện');
