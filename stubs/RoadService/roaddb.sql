-- The road service stand-in's database (roaddb on this machine's PostgreSQL): only what the site's SQL names, and seed rows.
create schema dbo;

create table dbo.UserRights (UserName text primary key, Password text not null);
insert into dbo.UserRights values ('admin', 'admin123'), ('clerk', 'clerk456');

-- Action 'get': the user's row when user name and password match.
create function dbo.ParamsUserRights(Action text, UserName text, Password text) returns setof dbo.UserRights
language sql as $$ select * from dbo.UserRights u where $1 = 'get' and u.UserName = $2 and u.Password = $3 $$;

create table dbo.Fagents (Code int primary key, Description text not null, Inactive int not null);
insert into dbo.Fagents values (1, 'North Agency', 0), (2, 'South Agency', 0), (3, 'Old Agency', 1);

create table dbo.FPOTYPE (Code text primary key, "Group" text not null);
insert into dbo.FPOTYPE values ('NB', 'NEW'), ('RN', 'REN'), ('EN', 'END');

create table dbo.fpolicy (PolicyCode int primary key, Agent int not null, Category text not null, ExpDate timestamp not null, CancelDate text);
insert into dbo.fpolicy values
    (1, 1, 'NB', localtimestamp + interval '1 year', null),
    (2, 1, 'RN', localtimestamp + interval '6 months', ''),
    (3, 2, 'NB', localtimestamp + interval '1 year', null),
    (4, 2, 'NB', localtimestamp + interval '12 hours', null),   -- expires before tomorrow
    (5, 1, 'NB', localtimestamp + interval '1 year', '2026-01-01'),  -- cancelled
    (6, 2, 'EN', localtimestamp + interval '1 year', null);     -- category outside NEW/REN

create table dbo.fpoobj (PolicyCode int not null, ObjInstCode int not null);
insert into dbo.fpoobj values (1, 1), (2, 1), (3, 1), (3, 2), (4, 1), (5, 1), (6, 1);

create table dbo.fpocover (Policy int not null, Object int not null, Cover int not null, NetPremium numeric(12, 2) not null);
insert into dbo.fpocover values
    (1, 1, 101, 100.00), (1, 1, 201, 20.00), (1, 1, 301, 5.00),
    (2, 1, 102, 80.00), (2, 2, 201, 99.00),   -- policy 2 has no object 2
    (3, 1, 101, 150.00), (3, 2, 202, 30.00), (3, 2, 302, 7.50),
    (4, 1, 101, 1000.00), (5, 1, 101, 1000.00), (6, 1, 101, 1000.00);

-- A cover code's type: 1 Damage (1xx), 2 Accident (2xx), 3 Rest.
create function dbo.RoadIwCoversFunction(Cover int) returns int
language sql as $$ select case $1 / 100 when 1 then 1 when 2 then 2 else 3 end $$;

create function dateadd(Unit text, Number int, Date timestamp) returns timestamp
language sql as $$ select $3 + $2 * ('1 ' || $1)::interval $$;

create function getdate() returns timestamp
language sql as $$ select localtimestamp $$;
