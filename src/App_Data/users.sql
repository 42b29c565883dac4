create table users (user_id int primary key, username nvarchar(50), email nvarchar(100), last_login datetime);
